using Lanlavik.Windows;

namespace Lanlavik.Compta.ComptaGenerale.Editions.MesEditions.Modales {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.Proxy" +
        "ReferenceCodeGeneratorCodeDom", "14.0.2.0")]
    public class SaisieMesEditionsChapitreFormProxy : UIFormProxy<SaisieMesEditionsChapitreFormProxy> {
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.Proxy" +
            "ReferenceCodeGeneratorCodeDom", "14.0.2.0")]
        public SaisieMesEditionsChapitreFormProxy() : 
                base("CO.ComptaGenerale.UI", "Lanlavik.Compta.ComptaGenerale.Editions.MesEditions.Modales.SaisieMesEditionsChapitre" +
                        "Form") {
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.Proxy" +
            "ReferenceCodeGeneratorCodeDom", "14.0.2.0")]
        public DialogResult AfficheModalePourAjout(ParamSaisieMesEditionsChapitre parametresEntree, out bool insererAvant, out MesEditionsChapitre chapitreAjoute) {
            insererAvant = default(bool);
            chapitreAjoute = null;
            object[] tmp_arg_list = new object[] {
                    parametresEntree,
                    insererAvant,
                    chapitreAjoute};
            DialogResult ret = ((DialogResult)(this.InvokeFunction("AfficheModalePourAjout", tmp_arg_list)));
            insererAvant = ((bool)(tmp_arg_list[1]));
            chapitreAjoute = ((MesEditionsChapitre)(tmp_arg_list[2]));
            return ret;
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.Proxy" +
            "ReferenceCodeGeneratorCodeDom", "14.0.2.0")]
        public DialogResult AfficheModalePourModification(ParamSaisieMesEditionsChapitre parametresEntree, out MesEditionsChapitre chapitreModifie) {
            chapitreModifie = null;
            object[] tmp_arg_list = new object[] {
                    parametresEntree,
                    chapitreModifie};
            DialogResult ret = ((DialogResult)(this.InvokeFunction("AfficheModalePourModification", tmp_arg_list)));
            chapitreModifie = ((MesEditionsChapitre)(tmp_arg_list[1]));
            return ret;
        }
    }
}
