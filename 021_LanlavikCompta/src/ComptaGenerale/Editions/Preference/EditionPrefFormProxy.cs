using Lanlavik.Windows;

namespace Lanlavik.Compta.ComptaGenerale.Editions.Preference {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.Proxy" +
        "ReferenceCodeGeneratorCodeDom", "14.0.2.0")]
    public class EditionPrefFormProxy : UIFormProxy<EditionPrefFormProxy> {
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.Proxy" +
            "ReferenceCodeGeneratorCodeDom", "14.0.2.0")]
        public EditionPrefFormProxy() : 
                base("CO.ComptaGenerale.UI", "Lanlavik.Compta.ComptaGenerale.Editions.Preference.EditionPrefForm") {
        }
    }
}
