#pragma warning disable 1591

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.RechercheEcritures {
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom", "15.0.0.0")]
    public class ConsultationRechEcriFormProxy : Lanlavik.Windows.UIFormProxy<ConsultationRechEcriFormProxy> {
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom", "15.0.0.0")]
        public ConsultationRechEcriFormProxy() : 
                base("CO.ComptaGenerale.UI", "Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.RechercheEcritures.Consul" +
                        "tationRechEcriForm") {
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom", "15.0.0.0")]
        public void ShowRechEcriInteropFacRel(System.DateTime dateDebut, System.DateTime dateFin) {
            object[] e = new object[2];
            e[0] = dateDebut;
            e[1] = dateFin;
            this.InvokeFunction("ShowRechEcriInteropFacRel", e);
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom", "15.0.0.0")]
        public void MettreFocusCelluleEnModification() {
            object[] e = new object[0];
            this.InvokeFunction("MettreFocusCelluleEnModification", e);
        }
    }
}
#pragma warning restore 1591
