using Lanlavik.Windows;

namespace Lanlavik.Compta.ComptaGenerale.Immobilisations.Preferences {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.Proxy" +
        "ReferenceCodeGeneratorCodeDom", "16.0.3.0")]
    public class ImmobilisationsPrefFormProxy : UIFormProxy<ImmobilisationsPrefFormProxy> {
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.Proxy" +
            "ReferenceCodeGeneratorCodeDom", "16.0.3.0")]
        public ImmobilisationsPrefFormProxy() : 
                base("CO.ComptaGenerale.UI", "Lanlavik.Compta.ComptaGenerale.Immobilisations.Preferences.ImmobilisationsPrefForm") {
        }
    }
}
