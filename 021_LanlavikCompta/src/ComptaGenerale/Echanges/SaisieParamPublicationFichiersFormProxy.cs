using Lanlavik.Windows;

namespace Lanlavik.Compta.ComptaGenerale.Echanges {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.Proxy" +
        "ReferenceCodeGeneratorCodeDom", "15.0.0.0")]
    public class SaisieParamPublicationFichiersFormProxy : UIFormProxy<SaisieParamPublicationFichiersFormProxy> {
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.Proxy" +
            "ReferenceCodeGeneratorCodeDom", "15.0.0.0")]
        public SaisieParamPublicationFichiersFormProxy() : 
                base("CO.ComptaGenerale.UI", "Lanlavik.Compta.ComptaGenerale.Echanges.SaisieParamPublicationFichiersForm") {
        }
    }
}
