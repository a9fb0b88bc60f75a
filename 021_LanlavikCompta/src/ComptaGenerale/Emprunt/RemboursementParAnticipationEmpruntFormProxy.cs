/*
 * Opens an early-repayment form modally by forwarding its single input object by name and
 * returning the dialog result.
 */
using Lanlavik.Windows;
using Lanlavik.Compta.ComptaGenerale.Emprunt.SaisieEmprunt.EntitiesVisuel;

namespace Lanlavik.Compta.ComptaGenerale.Emprunt {
    public class RemboursementParAnticipationEmpruntFormProxy : UIFormProxy<RemboursementParAnticipationEmpruntFormProxy> {

        public RemboursementParAnticipationEmpruntFormProxy() :
                base("CO.ComptaGenerale.UI", "Lanlavik.Compta.ComptaGenerale.Emprunt.RemboursementParAnticipationEmpruntForm") {
        }

        public DialogResult ShowModal(RemboursementParAnticipationSaisieVisuel remboursementParAnticipation) {
            var tmp_arg_list = new object[] { remboursementParAnticipation };
            // The cast unboxes the returned object, so a null or non-DialogResult return throws.
            return (DialogResult)(this.InvokeFunction("ShowModal", tmp_arg_list));
        }
    }
}
