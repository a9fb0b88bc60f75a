/*
 * Forwards a modal display call to a loan entries-posting form, passing a mode flag, a date range
 * and a simulation flag.
 */
using System;
using Lanlavik.Windows;

namespace Lanlavik.Compta.ComptaGenerale.Emprunt {
    public class PassageEcrituresEmpruntFormProxy : UIFormProxy<PassageEcrituresEmpruntFormProxy> {
        public PassageEcrituresEmpruntFormProxy() :
                base("CO.ComptaGenerale.UI", "Lanlavik.Compta.ComptaGenerale.Emprunt.PassageEcrituresEmpruntForm") {
        }

        public void ShowModal(bool modeComplet, DateTime dateDebut, DateTime dateFin, bool simulation) {
            // Arguments keep parameter order, and nothing here checks that dateDebut comes before
            // dateFin.
            var tmp_arg_list = new object[] { modeComplet, dateDebut, dateFin, simulation };
            this.InvokeFunction("ShowModal", tmp_arg_list);
        }
    }
}
