namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancairesTampon.JeDeclare {
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class RemiseADispositionAccuseRequest1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://experian.com/communicationV2/schemas", Order=0)]
        public Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancairesTampon.JeDeclare.RemiseADispositionAccuseRequest RemiseADispositionAccuseRequest;
        
        public RemiseADispositionAccuseRequest1() {
        }
        
        public RemiseADispositionAccuseRequest1(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancairesTampon.JeDeclare.RemiseADispositionAccuseRequest RemiseADispositionAccuseRequest) {
            this.RemiseADispositionAccuseRequest = RemiseADispositionAccuseRequest;
        }
    }
}
