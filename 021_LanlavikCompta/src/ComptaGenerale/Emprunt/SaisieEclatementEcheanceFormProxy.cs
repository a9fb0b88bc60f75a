/*
 * Opens a modal instalment-split form with column visibilities, a fee label and the original
 * instalment, then reads the split list back.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using Lanlavik.Windows;

namespace Lanlavik.Compta.ComptaGenerale.Emprunt {
    public class SaisieEclatementEcheanceFormProxy : UIFormProxy<SaisieEclatementEcheanceFormProxy> {

        public SaisieEclatementEcheanceFormProxy() :
                base("CO.ComptaGenerale.UI", "Lanlavik.Compta.ComptaGenerale.Emprunt.SaisieEclatementEcheanceForm") {
        }

        public DialogResult ShowModal(Visibility colonneAssuranceVisible, Visibility colonneAutresFraisVisible, String libelleAutreFrais, EcheanceEmprunt echeanceOrigine, out List<EcheanceEmprunt> eclatement) {
            eclatement = null;
            var tmp_arg_list = new object[] { colonneAssuranceVisible, colonneAutresFraisVisible, libelleAutreFrais, echeanceOrigine, eclatement };
            var ret = (DialogResult)(this.InvokeFunction("ShowModal", tmp_arg_list));
            // The list is read from slot 4 after the call, so if the form leaves that slot null,
            // eclatement is null too.
            eclatement = (List<EcheanceEmprunt>)tmp_arg_list[4];
            return ret;
        }
    }
}
