using Lanlavik.Windows;

namespace Lanlavik.Compta.ComptaGenerale.Editions.UIControls {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.Proxy" +
        "ReferenceCodeGeneratorCodeDom", "14.0.2.0")]
    public class FiltreFormeUtilitaireUIControlProxy : UIFormProxy<FiltreFormeUtilitaireUIControlProxy> {
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.Proxy" +
            "ReferenceCodeGeneratorCodeDom", "14.0.2.0")]
        public FiltreFormeUtilitaireUIControlProxy() : 
                base("CO.ComptaGenerale.UI", "Lanlavik.Compta.ComptaGenerale.Editions.UIControls.FiltreFormeUtilitaireUIControl") {
        }
    }
}
