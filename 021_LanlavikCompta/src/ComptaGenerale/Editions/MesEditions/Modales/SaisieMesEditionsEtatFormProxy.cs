using System;
using Lanlavik.Windows;

namespace Lanlavik.Compta.ComptaGenerale.Editions.MesEditions.Modales {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.Proxy" +
        "ReferenceCodeGeneratorCodeDom", "14.0.2.0")]
    public class SaisieMesEditionsEtatFormProxy : UIFormProxy<SaisieMesEditionsEtatFormProxy> {
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.Proxy" +
            "ReferenceCodeGeneratorCodeDom", "14.0.2.0")]
        public SaisieMesEditionsEtatFormProxy() : 
                base("CO.ComptaGenerale.UI", "Lanlavik.Compta.ComptaGenerale.Editions.MesEditions.Modales.SaisieMesEditionsEtatForm") {
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.Proxy" +
            "ReferenceCodeGeneratorCodeDom", "14.0.2.0")]
        public DialogResult AfficheModaleAjoutModification(ParamSaisieMesEditionsEtat parametres, out MesEditionsEtat edition, out Guid chapitreId) {
            edition = null;
            chapitreId = default(Guid);
            object[] tmp_arg_list = new object[] {
                    parametres,
                    edition,
                    chapitreId};
            DialogResult ret = ((DialogResult)(this.InvokeFunction("AfficheModaleAjoutModification", tmp_arg_list)));
            edition = ((MesEditionsEtat)(tmp_arg_list[1]));
            chapitreId = ((Guid)(tmp_arg_list[2]));
            return ret;
        }
    }
}
