using Lanlavik.Windows;

namespace Lanlavik.Compta.ComptaGenerale.Editions {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.Proxy" +
        "ReferenceCodeGeneratorCodeDom", "14.0.2.0")]
    public class GestionFormeInutiliseeFormProxy : UIFormProxy<GestionFormeInutiliseeFormProxy> {
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.Proxy" +
            "ReferenceCodeGeneratorCodeDom", "14.0.2.0")]
        public GestionFormeInutiliseeFormProxy() : 
                base("CO.ComptaGenerale.UI", "Lanlavik.Compta.ComptaGenerale.Editions.GestionFormeInutiliseeForm") {
        }
    }
}
