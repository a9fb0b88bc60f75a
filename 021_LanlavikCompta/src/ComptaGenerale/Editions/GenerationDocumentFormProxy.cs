using Lanlavik.Windows;

namespace Lanlavik.Compta.ComptaGenerale.Editions {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.Proxy" +
        "ReferenceCodeGeneratorCodeDom", "14.0.2.0")]
    public class GenerationDocumentFormProxy : UIFormProxy<GenerationDocumentFormProxy> {
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.Proxy" +
            "ReferenceCodeGeneratorCodeDom", "14.0.2.0")]
        public GenerationDocumentFormProxy() : 
                base("CO.ComptaGenerale.UI", "Lanlavik.Compta.ComptaGenerale.Editions.GenerationDocumentForm") {
        }
    }
}
