using Lanlavik.Windows;

namespace Lanlavik.Compta.ComptaGenerale.Editions.EtatsFinanciers {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.Proxy" +
        "ReferenceCodeGeneratorCodeDom", "15.0.0.0")]
    public class ImpressionEtatFinancierFormProxy : UIFormProxy<ImpressionEtatFinancierFormProxy> {
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.Proxy" +
            "ReferenceCodeGeneratorCodeDom", "15.0.0.0")]
        public ImpressionEtatFinancierFormProxy() : 
                base("CO.ComptaGenerale.UI", "Lanlavik.Compta.ComptaGenerale.Editions.EtatsFinanciers.ImpressionEtatFinancierForm") {
        }
    }
}
