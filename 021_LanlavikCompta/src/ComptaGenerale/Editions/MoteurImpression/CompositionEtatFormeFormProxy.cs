using Lanlavik.Windows;

namespace Lanlavik.Compta.ComptaGenerale.Editions.MoteurImpression {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.Proxy" +
        "ReferenceCodeGeneratorCodeDom", "15.0.0.0")]
    public class CompositionEtatFormeFormProxy : UIFormProxy<CompositionEtatFormeFormProxy> {
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.Proxy" +
            "ReferenceCodeGeneratorCodeDom", "15.0.0.0")]
        public CompositionEtatFormeFormProxy() : 
                base("CO.ComptaGenerale.UI", "Lanlavik.Compta.ComptaGenerale.Editions.MoteurImpression.CompositionEtatFormeForm") {
        }
    }
}
