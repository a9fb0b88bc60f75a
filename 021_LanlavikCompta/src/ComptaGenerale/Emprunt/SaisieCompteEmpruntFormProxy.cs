/*
 * Opens a loan account entry form in one of two modes, each a separate argument-free call
 * forwarded by name.
 */
using Lanlavik.Windows;

namespace Lanlavik.Compta.ComptaGenerale.Emprunt {
    public class SaisieCompteEmpruntFormProxy : UIFormProxy<SaisieCompteEmpruntFormProxy> {

        public SaisieCompteEmpruntFormProxy() :
                base("CO.ComptaGenerale.UI", "Lanlavik.Compta.ComptaGenerale.Emprunt.SaisieCompteEmpruntForm") {
        }

        public void ShowModeParametrageStandard() {
            var tmp_arg_list = new object[] { };
            // The mode is chosen only by the method name sent, because neither call passes any
            // arguments.
            this.InvokeFunction("ShowModeParametrageStandard", tmp_arg_list);
        }

        public void ShowModeClassique() {
            var tmp_arg_list = new object[] { };
            this.InvokeFunction("ShowModeClassique", tmp_arg_list);
        }
    }
}
