using System;
using System.Linq;
using System.Text;
using Lanlavik.Data;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
using Lanlavik.Compta.ComptaGenerale;
using Lanlavik.ComponentModel;
using Lanlavik.Windows;


namespace Lanlavik.Compta.ComptaGenerale.Common.RulesVisuel
{
    /// <summary>
    /// Classe pour les vérifications par défaut et initialisation des valeurs surcharges sur la consultation module 
    /// </summary>
    internal static class ConsultationModuleRulesVisuel
    {

        #region Méthodes publiques

        /// <summary>
        /// Returns null when the range is consistent, so callers must check for null rather than
        /// IsSuccess.
        /// </summary>
        public static BusinessResult VerifierCompteDebut(string compteDebut, string compteFin)
        {
            return VerifierCoherenceInterval(compteDebut, compteFin, SensModification.Debut);
        }

        /// <summary>
        /// Vérifie la cohérence du champ compte fin
        /// </summary>
        /// <param name="compteDebut"></param>
        /// <param name="compteFin"></param>
        /// <returns></returns>
        public static BusinessResult VerifierCompteFin(string compteDebut, string compteFin)
        {
            // Same check as the start account; only the message changes, naming the end field as
            // the one at fault.
            return VerifierCoherenceInterval(compteDebut, compteFin, SensModification.Fin);
        }

        /// <summary>
        /// Vérifie la cohérence du champ date debut
        /// </summary>
        /// <param name="dateDebut"></param>
        /// <param name="dateFin"></param>
        /// <returns></returns>
        public static BusinessResult VerifierDateDebut(DateTime dateDebut, DateTime dateFin)
        {
            // Returns null when the start date is on or before the end date.
            return VerifierCoherenceInterval(dateDebut, dateFin, SensModification.Debut);
        }
        
        /// <summary>
        /// Vérifie la cohérence du champ date fin
        /// </summary>
        /// <param name="dateDebut"></param>
        /// <param name="dateFin"></param>
        /// <returns></returns>
        public static BusinessResult VerifierDateFin(DateTime dateDebut, DateTime dateFin)
        {
            // Same check as the start date; only the message changes, naming the end date as the
            // one at fault.
            return VerifierCoherenceInterval(dateDebut, dateFin, SensModification.Fin);
        }

        /// <summary>
        /// Vérifie la cohérence de la date fin si les période sont libres (TCH05006_IHM_bug_Edition journaux centralisateurs)
        /// </summary>
        /// <param name="dossierId"></param>
        /// <param name="dateFin"></param>
        /// <returns></returns>
        public static BusinessResult VerifierCoherenceDateFinLibre(Guid dossierId, DateTime dateFin, IObjectProvider modulePourInstanceFor, bool isSimulation)
        {
            var br = new BusinessResult();

            // Loads the last fiscal year for the file; a load failure is merged into the result
            // and the date is then not checked.
            var dernierExercice = modulePourInstanceFor.InstanceFor<ExerciceDataProvider>(ExerciceDataProvider.Description).ChargerDernierExercice(dossierId);
            br.Merge(dernierExercice);
            if (dernierExercice.IsSuccess)
                br.Merge(VerifierCoherenceDateFinLibre(dateFin, dernierExercice.Value?.DtFin ?? DateTime.MinValue, isSimulation));

            return br;
        }
        /// <summary>
        /// A simulation skips the check; otherwise an end date later than the last fiscal year's
        /// end adds a functional violation whose message ends with that date.
        /// </summary>
        public static BusinessResult VerifierCoherenceDateFinLibre(DateTime dateFin, DateTime dateFinDernierExercice, bool isSimulation)
        {
            var br = new BusinessResult();

            // The comparison includes the time of day, so an end date on the closing day but with
            // a later time also fails.
            if (!isSimulation && dateFin > dateFinDernierExercice)
            {
                br.Violations.Add(BusinessErrorKindsCompta.Contrats.DateRealisationSuperieureDateDernierExerciceDossier,
                      BusinessViolationLevel.Error,
                                  ApplicationResources.Instance.GetString("ComptaGenerale.Common.ConsultationModuleErrors.DateFinSuperieureDateDernierExerciceDossier")
                                  + " " + dateFinDernierExercice.ToShortDateString());
            }

            return br;
        }

        /// <summary>
        /// Détermine les dates pour le contrôle des écarts dans le journal centralisateur en fonction du paramètre "débit créditer" renseigné en standard
        /// </summary>
        /// <param name="dataProviderExercice"></param>
        /// <param name="dateDebut"></param>
        /// <param name="dateFin"></param>
        /// <param name="br"></param>
        /// <returns>null si le résulat est KO sinon les dates de début et de fin déterminées</returns>
        public static IntervalDate DetermineDatesControleDesEcarts(ExerciceDataProvider dataProviderExercice, DateTime dateDebut, DateTime dateFin, IObjectProvider contexte,  out BusinessResult br)
        {
            br = new BusinessResult();
            // Fiscal years are read for the current file from the UI context, not from a file
            // passed in, and archived years are left out.
            var listeExercice = dataProviderExercice.ObtenirListeExerciceHorsArchive(UIContextBase<EntreeComptaUIContext>.DefaultContext.DossierId);
            if (listeExercice.IsSuccess)
            {
                // The dates are worked out from the non-archived years and the current file's
                // situation date.
                return ConsultationModuleRules.DeterminerDatesControleDesEcarts(listeExercice.Value, dateDebut, dateFin, contexte.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).DateSituation);
            }
            else
            {
                // On failure the result holds the violations and null is returned, so callers must
                // check both.
                br.MergeViolations(listeExercice);
                return null;
            }
        }
        #endregion

        #region Méthodes privées

        /// <summary>
        /// Vérifie le bon enchainement des champs date debut et date fin
        /// </summary>
        /// <param name="dateDebut">Date de début</param>
        /// <param name="dateFin">Date de fin</param>
        /// <param name="sensModification">Sens de modification</param>
        /// <returns></returns>
        private static BusinessResult VerifierCoherenceInterval(DateTime dateDebut, DateTime dateFin, SensModification sensModification)
        {
            // Null stands for no violation; a result is built only when there is one.
            BusinessResult businessResult = null;

            // Equal dates are accepted; only a start strictly after the end is rejected.
            if (dateDebut.CompareTo(dateFin) > 0)
            {
                string keyRessource;

                if (sensModification == SensModification.Debut)
                    keyRessource = GetKeyResource("DateDebutSuperieurDateFin");
                else
                    keyRessource = GetKeyResource("DateFinInferieurDateDebut");

                businessResult = new BusinessResult();
                // Both directions use the same error kind; only the message key tells which field
                // was edited.
                businessResult.Violations.Add(BusinessErrorKindsCompta.Contrats.DateDebutSuperieurDateFin,
                    BusinessViolationLevel.Error,
                    keyRessource);
            }

            return businessResult;
        }

        /// <summary>
        /// Vérifie le bon enchainement des champs compte debut et compte fin
        /// </summary>
        /// <param name="compteDebut">Compte debut</param>
        /// <param name="compteFin">Compte fin</param>
        /// <param name="sensModification">Sens de modification</param>
        /// <returns></returns>
        private static BusinessResult VerifierCoherenceInterval(string compteDebut, string compteFin, SensModification sensModification)
        {
            BusinessResult businessResult = null;

            // An empty bound means an open range and is never rejected; accounts compare as text,
            // ignoring case, so "9" sorts after "10".
            if (!string.IsNullOrEmpty(compteDebut) && !string.IsNullOrEmpty(compteFin) && compteDebut.CompareTo(compteFin, StringComparison.OrdinalIgnoreCase) > 0)
            {
                string keyRessource;

                if (sensModification == SensModification.Debut)
                    keyRessource = GetKeyResource("CompteDebutSuperieurCompteFin");
                else
                    keyRessource = GetKeyResource("CompteFinInferieurCompteDebut");

                businessResult = new BusinessResult();
                businessResult.Violations.Add(BusinessErrorKindsCompta.Contrats.CompteDebutSuperieurCompteFin,
                    BusinessViolationLevel.Error,
                    keyRessource);
            }

            return businessResult;
        }

        private static String GetKeyResource(string nomRessourceCourt)
        {
            // For example "DateDebutSuperieurDateFin" gives
            // "ComptaGenerale.Contrat.ContratsErrors.DateDebutSuperieurDateFin".
            return string.Concat("ComptaGenerale.Contrat.ContratsErrors.", nomRessourceCourt);
        }

        #endregion

        #region Nested Types

        /// <summary>
        /// Tells which field the user changed, so the message can name that field.
        /// </summary>
        private enum SensModification
        {
            Debut,
            Fin
        }

        #endregion

    }
}
