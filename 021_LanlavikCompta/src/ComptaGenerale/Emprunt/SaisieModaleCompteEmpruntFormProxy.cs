/*
 * Opens a modal loan-account form with an input object and returns the edited object through an
 * out parameter.
 */
using Lanlavik.Windows;
using Lanlavik.Compta.ComptaGenerale.Emprunt.SaisieModaleCompteEmprunt.EntitiesVisuel;

namespace Lanlavik.Compta.ComptaGenerale.Emprunt {
    public class SaisieModaleCompteEmpruntFormProxy : UIFormProxy<SaisieModaleCompteEmpruntFormProxy> {

        public SaisieModaleCompteEmpruntFormProxy() :
                base("CO.ComptaGenerale.UI", "Lanlavik.Compta.ComptaGenerale.Emprunt.SaisieModaleCompteEmpruntForm") {
        }

        public DialogResult ShowModal(SaisieModaleCompteEmpruntVisuel entree, out SaisieModaleCompteEmpruntVisuel sortie) {
            sortie = null;
            var tmp_arg_list = new object[] { entree, sortie };
            var ret = (DialogResult)(this.InvokeFunction("ShowModal", tmp_arg_list));
            // sortie is copied back from slot 1 after the call, so it stays null unless the form
            // wrote that slot.
            sortie = (SaisieModaleCompteEmpruntVisuel)(tmp_arg_list[1]);
            return ret;
        }
    }
}
