using Lanlavik.Windows;

namespace Lanlavik.Compta.ComptaGenerale.Editions.MesEditions {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.Proxy" +
        "ReferenceCodeGeneratorCodeDom", "15.0.0.0")]
    public class MesEditionsFormProxy : UIFormProxy<MesEditionsFormProxy> {
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.Proxy" +
            "ReferenceCodeGeneratorCodeDom", "15.0.0.0")]
        public MesEditionsFormProxy() : 
                base("CO.ComptaGenerale.UI", "Lanlavik.Compta.ComptaGenerale.Editions.MesEditions.MesEditionsForm") {
        }
    }
}
