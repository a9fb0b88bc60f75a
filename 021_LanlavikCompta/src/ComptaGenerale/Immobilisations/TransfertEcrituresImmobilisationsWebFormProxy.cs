using Lanlavik.Windows;

namespace Lanlavik.Compta.ComptaGenerale.Immobilisations {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.Proxy" +
        "ReferenceCodeGeneratorCodeDom", "16.0.3.0")]
    public class TransfertEcrituresImmobilisationsWebFormProxy : UIFormProxy<TransfertEcrituresImmobilisationsWebFormProxy> {
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.Proxy" +
            "ReferenceCodeGeneratorCodeDom", "16.0.3.0")]
        public TransfertEcrituresImmobilisationsWebFormProxy() : 
                base("CO.ComptaGenerale.UI", "Lanlavik.Compta.ComptaGenerale.Immobilisations.TransfertEcrituresImmobilisationsWebFor" +
                        "m") {
        }
    }
}
