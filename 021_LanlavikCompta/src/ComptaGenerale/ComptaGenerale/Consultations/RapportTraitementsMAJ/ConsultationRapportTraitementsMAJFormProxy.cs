#pragma warning disable 1591

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.RapportTraitementsMAJ {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom", "14.0.2.0")]
    public class ConsultationRapportTraitementsMAJFormProxy : Lanlavik.Windows.UIFormProxy<ConsultationRapportTraitementsMAJFormProxy> {
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom", "14.0.2.0")]
        public ConsultationRapportTraitementsMAJFormProxy() : 
                base("CO.ComptaGenerale.UI", "Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.RapportTraitementsMAJ.Con" +
                        "sultationRapportTraitementsMAJForm") {
        }
    }
}
#pragma warning restore 1591
