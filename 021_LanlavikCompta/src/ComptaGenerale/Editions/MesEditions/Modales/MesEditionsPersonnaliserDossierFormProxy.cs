using Lanlavik.Windows;

namespace Lanlavik.Compta.ComptaGenerale.Editions.MesEditions.Modales {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.Proxy" +
        "ReferenceCodeGeneratorCodeDom", "14.0.2.0")]
    public class MesEditionsPersonnaliserDossierFormProxy : UIFormProxy<MesEditionsPersonnaliserDossierFormProxy> {
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.Proxy" +
            "ReferenceCodeGeneratorCodeDom", "14.0.2.0")]
        public MesEditionsPersonnaliserDossierFormProxy() : 
                base("CO.ComptaGenerale.UI", "Lanlavik.Compta.ComptaGenerale.Editions.MesEditions.Modales.MesEditionsPersonnaliserD" +
                        "ossierForm") {
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.Proxy" +
            "ReferenceCodeGeneratorCodeDom", "14.0.2.0")]
        public DialogResult AfficherModale(out bool reprendreEtalon) {
            reprendreEtalon = default(bool);
            object[] tmp_arg_list = new object[] {
                    reprendreEtalon};
            DialogResult ret = ((DialogResult)(this.InvokeFunction("AfficherModale", tmp_arg_list)));
            reprendreEtalon = ((bool)(tmp_arg_list[0]));
            return ret;
        }
    }
}
