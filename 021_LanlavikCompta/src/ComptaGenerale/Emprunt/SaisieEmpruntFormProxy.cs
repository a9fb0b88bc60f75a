/*
 * Offers three ways to open the loan entry form modally, each forwarded by method name and
 * returning the dialog result.
 */
using System;
using Lanlavik.Windows;
using Lanlavik.Compta.ComptaGenerale.Emprunt.SaisieEmprunt.EntitiesVisuel;

namespace Lanlavik.Compta.ComptaGenerale.Emprunt {
    public class SaisieEmpruntFormProxy : UIFormProxy<SaisieEmpruntFormProxy> {
        public SaisieEmpruntFormProxy() :
                base("CO.ComptaGenerale.UI", "Lanlavik.Compta.ComptaGenerale.Emprunt.SaisieEmpruntForm") {
        }

        /// <summary>
        /// The Mono and Multi variants differ only in the method name sent and, for Multi, the
        /// consultation exercise id.
        /// </summary>
        public DialogResult ShowModalMono() {
            var tmp_arg_list = new object[] { };
            return (DialogResult)(this.InvokeFunction("ShowModalMono", tmp_arg_list));
        }

        public DialogResult ShowModalMulti(Guid exerciceConsultationId) {
            var tmp_arg_list = new object[] { exerciceConsultationId };
            return (DialogResult)(this.InvokeFunction("ShowModalMulti", tmp_arg_list));
        }

        public DialogResult ShowModal(ParametresSaisieEmprunt parametres) {
            var tmp_arg_list = new object[] { parametres };
            // Each cast unboxes the result and throws if the call returns null.
            return (DialogResult)(this.InvokeFunction("ShowModal", tmp_arg_list));
        }
    }
}
