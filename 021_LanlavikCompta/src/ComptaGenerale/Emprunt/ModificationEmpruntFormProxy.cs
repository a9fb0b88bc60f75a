/*
 * Forwards calls by name to a loan modification form: one opens it for a loan with a consultation
 * exercise, one opens it from a repayment window's parameters, and one asks it to close.
 */
using System;
using Lanlavik.Windows;
using Lanlavik.Compta.ComptaGenerale.Emprunt.SaisieEmprunt.EntitiesVisuel;
using Lanlavik.Compta.ComptaGenerale.Common;

namespace Lanlavik.Compta.ComptaGenerale.Emprunt {
    public class ModificationEmpruntFormProxy : UIFormProxy<ModificationEmpruntFormProxy> {

        public ModificationEmpruntFormProxy() :
                base("CO.ComptaGenerale.UI", "Lanlavik.Compta.ComptaGenerale.Emprunt.ModificationEmpruntForm") {
        }

        public void ShowPourUnEmpruntAvecExercice(Guid idEmprunt, EntityLocalUIContext entityContext, Guid exerciceConsultationId) {
            // Values go into the array in parameter order, since the call is matched by name and
            // by position.
            var tmp_arg_list = new object[] { idEmprunt, entityContext, exerciceConsultationId };
            this.InvokeFunction("ShowPourUnEmpruntAvecExercice", tmp_arg_list);
        }

        public void ShowModalePourFenetreRemboursement(ParametreModificationEmpruntPourFenetreRemboursement parametres) {
            var tmp_arg_list = new object[] { parametres };
            this.InvokeFunction("ShowModalePourFenetreRemboursement", tmp_arg_list);
        }

        public Boolean FermerFenetre() {
            var tmp_arg_list = new object[] { };
            // The cast unboxes the returned object, so a null or non-Boolean return throws.
            return ((Boolean)(this.InvokeFunction("FermerFenetre", tmp_arg_list)));
        }
    }
}
