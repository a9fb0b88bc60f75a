using System;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse.Parametrages;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse.Parametrages
{
    /// <summary>
    /// Règles métier des caisses et coffres.
    /// </summary>
    public static class CaisseBaseRules
    {
        /// <summary>
        /// Labels are limited to 30 characters; a label of exactly 30 passes, 31 fails, and a null
        /// or empty label is not checked here.
        /// </summary>
        private const Int32 LongueurMaximumLibelle = 30;

        /// <summary>
        /// Contrôle la cohérence des données d'une caisse et d'un coffre.
        /// </summary>
        /// <param name="caisseBase">Entité à contrôler.</param>
        /// <returns>Règle métier.</returns>
        public static BusinessResult CtrlCoherenceCaisseBase(CaisseBase caisseBase)
        {
            // Checks stop at the first failing rule, so a missing transitional account hides a
            // missing journal; the caller sees only one error at a time.
            var resultat = ControleSaisieCompteTransitoire(caisseBase);
            if (!resultat.IsSuccess)
            {
                return resultat;
            }
            resultat = ControleSaisieJournal(caisseBase);
            if (!resultat.IsSuccess)
            {
                return resultat;
            }
            // The length check only adds to a result that is already successful, so at most one
            // error comes back from this method.
            if (!caisseBase.Libelle.IsNullOrEmpty() && (caisseBase.Libelle.Length > LongueurMaximumLibelle))
            {
                resultat.AddError(COBusinessErrorKinds.DonneeIncorrecte, "Collaboratif.SaisieCaisse.Parametrages.CaisseCoffre.LibelleTailleDepassement");
            }

            return resultat;
        }
        /// <summary>
        /// Contrôle la saisie d'un compte transitoire.
        /// </summary>
        /// <param name="caisseBase">Entité à contrôler.</param>
        /// <returns>Règle métier.</returns>
        private static BusinessResult ControleSaisieCompteTransitoire(CaisseBase caisseBase)
        {
            var resultat = new BusinessResult();

            // IsNullOrEmpty on the id treats both null and an empty Guid as missing.
            if (caisseBase.CptTransitoireId.IsNullOrEmpty())
            {
                resultat.AddError(COBusinessErrorKinds.DonneeObligatoire, "Collaboratif.SaisieCaisse.Parametrages.CaisseCoffre.CptTransitoirObligatoire");
            }

            return resultat;
        }
        /// <summary>
        /// Contrôle la saisie d'un journal associé.
        /// </summary>
        /// <param name="caisseBase">Entité à contrôler.</param>
        /// <returns>Règle métier.</returns>
        private static BusinessResult ControleSaisieJournal(CaisseBase caisseBase)
        {
            var resultat = new BusinessResult();
            if (caisseBase.JnlAssocieId.IsNullOrEmpty())
            {
                resultat.AddError(COBusinessErrorKinds.DonneeObligatoire, "Collaboratif.SaisieCaisse.Parametrages.CaisseCoffre.JournalAssocieObligatoire");
            }
            return resultat;
        }
    }
}
