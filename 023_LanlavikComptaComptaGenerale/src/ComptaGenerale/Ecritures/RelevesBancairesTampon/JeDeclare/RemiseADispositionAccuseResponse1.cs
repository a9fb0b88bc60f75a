namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancairesTampon.JeDeclare {
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class RemiseADispositionAccuseResponse1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://experian.com/communicationV2/schemas", Order=0)]
        public Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancairesTampon.JeDeclare.RemiseADispositionAccuseResponse RemiseADispositionAccuseResponse;
        
        public RemiseADispositionAccuseResponse1() {
        }
        
        public RemiseADispositionAccuseResponse1(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancairesTampon.JeDeclare.RemiseADispositionAccuseResponse RemiseADispositionAccuseResponse) {
            this.RemiseADispositionAccuseResponse = RemiseADispositionAccuseResponse;
        }
    }
}
