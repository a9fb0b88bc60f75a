namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancairesTampon.JeDeclare {
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class ListeDisponibiliteV2Response1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://experian.com/communicationV2/schemas", Order=0)]
        public Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancairesTampon.JeDeclare.ListeDisponibiliteV2Response ListeDisponibiliteV2Response;
        
        public ListeDisponibiliteV2Response1() {
        }
        
        public ListeDisponibiliteV2Response1(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancairesTampon.JeDeclare.ListeDisponibiliteV2Response ListeDisponibiliteV2Response) {
            this.ListeDisponibiliteV2Response = ListeDisponibiliteV2Response;
        }
    }
}
