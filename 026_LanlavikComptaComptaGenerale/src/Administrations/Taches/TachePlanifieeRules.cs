using Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Administrations.Taches.Constantes;
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesCollaboratif;
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesCollaboratif.Enumerations;
using Lanlavik.Data.Task;
using System;
using System.Linq;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.Taches
{
    /// <summary>
    /// Classe de contrôle du métier
    /// </summary>
    public static class TachePlanifieeRules
    {        
        #region ControlerDateDebut
        /// <summary>
        /// Contrôle de la date de début de la tâche plannifiée
        /// </summary>
        /// <param name="dateDebut">La date de début à contrôler</param>
        /// <returns>True si la valeur est correcte</returns>
        public static bool ControlerDateDebut(DateTime? dateDebut)
        {
            return dateDebut.HasValue;
        }
        #endregion

        #region ControlerTypeTache
        /// <summary>
        /// Contrôle du type de tâche planifiée
        /// </summary>
        /// <param name="typeTache">Le type de tâche à contrôler</param>
        /// <returns>True si la valeur est correcte</returns>
        public static bool ControlerTypeTache(TaskType? typeTache)
        {
            return typeTache.HasValue;
        }
        #endregion

        #region ControlerRecurrenceChaqueSemaine
        /// <summary>
        /// Contrôle de la récurrence chaque semaine de la tâche plannifiée
        /// </summary>
        /// <param name="recurrence">La récurrence à contrôler</param>
        /// <param name="jours">Les jours de la semaine à la récurrence semaine</param>
        /// <returns>True si la valeur est correcte</returns>
        public static bool ControlerRecurrenceChaqueSemaine(RecurrenceTachePlanifiee recurrence, DaysOfWeek? jours)
        {
            // Only the weekly recurrence needs days; a null value differs from Aucun and so passes
            // this check.
            if (recurrence == RecurrenceTachePlanifiee.ChaqueSemaine)
            {
                return jours != DaysOfWeek.None;
            }

            return true;
        }
        #endregion

        #region ControlerRecurrenceChaqueMois
        /// <summary>
        /// Contrôle de la récurrence chaque mois de la tâche plannifiée
        /// </summary>
        /// <param name="recurrence">La récurrence à contrôler</param>
        /// <param name="frequenceMois">La fréquence mois</param>
        /// <returns>True si la valeur est correcte</returns>
        public static bool ControlerRecurrenceChaqueMois(RecurrenceTachePlanifiee recurrence, short? frequenceMois)
        {
            if (recurrence == RecurrenceTachePlanifiee.ChaqueMois)
            {
                // The month frequency must lie between 1 and 99 inclusive.
                return frequenceMois != null && (int)frequenceMois >= 1 && (int)frequenceMois <= 99;
            }

            return true;
        }
        #endregion

        #region ControlerRecurenceChaqueMinuteObligatoire
        /// <summary>
        /// Contrôle de la récurrence chaque minute de la tâche planifiée avec les champs obligatoires 
        /// </summary>
        /// <param name="recurrence">La récurrence à contrôler</param>
        /// <param name="frequenceHeures">La fréquence heurs</param>
        /// <param name="frequenceMinutes">La fréquence minutes</param>
        /// <returns>True si la valeur est correcte</returns>
        public static bool ControlerRecurrenceChaqueMinuteObligatoire(RecurrenceTachePlanifiee recurrence, short? frequenceHeures, short? frequenceMinutes)
        {
            if (recurrence == RecurrenceTachePlanifiee.ChaqueMinute)
            {
                // Hours must lie between 0 and 23 and minutes between 0 and 59, both filled.
                return frequenceHeures != null && (int)frequenceHeures >= 0 && (int)frequenceHeures <= 23 && frequenceMinutes != null && (int)frequenceMinutes >= 0
                                && (int)frequenceMinutes <= 59;
            }

            return true;
        }
        #endregion


        #region ControlerRecurenceChaqueMinuteMinimum
        /// <summary>
        /// Contrôle de la récurrence chaque minute de la tâche planifiée avec le minimum de10minutes
        /// </summary>
        /// <param name="recurrence">La récurrence à contrôler</param>
        /// <param name="frequenceHeures">La fréquence heurs</param>
        /// <param name="frequenceMinutes">La fréquence minutes</param>
        /// <returns>True si la valeur est correcte</returns>
        public static bool ControlerRecurrenceChaqueMinuteMinimum(RecurrenceTachePlanifiee recurrence, short? frequenceHeures, short? frequenceMinutes)
        {
            if (recurrence == RecurrenceTachePlanifiee.ChaqueMinute)
            {
                // The interval must be at least 10 minutes: with zero hours, minutes under 10 are
                // refused. Example: 0 h 05 is refused, 1 h 05 passes. Null values pass here and
                // are handled by the mandatory check.
                return frequenceHeures != 0 || !((int?)frequenceMinutes < 10);
            }

            return true;
        }
        #endregion

        #region ControlerConceptSynchroCollab
        /// <summary>
        /// Contrôle du niveau de concept obligatoire pour si l'utilisateur a choisit la tâche de synchro collaboratif
        /// </summary>
        /// <param name="typeTache">Le type de tâche</param>
        /// <param name="parametresLancement">Les paramètres de la requête.</param>
        /// <returns></returns>
        public static bool ControlerConceptSynchroCollab(TaskType? typeTache, string parametresLancement)
        {
            if (typeTache == TaskType.SynchronisationMemo)
            {
                // A memo synchronisation task needs at least one content level in its launch
                // parameters, and none of them may be Aucun.
                var listeNiveau = TachePlanifieeSynchroRules.ChaineVersListeNiveauContenuSynchronisation(parametresLancement);

                if (listeNiveau.Any())
                {
                    return !listeNiveau.Any(niveau => niveau == NiveauContenuSynchronisation.Aucun);
                }

                return false;
            }

            return true;
        }
        #endregion

        #region ControlerTypeTacheSuppressionExercicesClos
        /// <summary>
        /// Contrôle du paramètre entier si le type de tâche est TypeTache.SuppressionExercicesClos.
        /// </summary>
        /// <param name="typeTache">Typde de la tâche.</param>
        /// <param name="parametresLancement">Les paramètres associé la tâche.</param>
        /// <returns>True si tout est correcte</returns>
        public static bool ControlerTypeTacheSuppressionExercicesClos(TaskType? typeTache, string parametresLancement)
        {
            if (typeTache == TaskType.SuppressionExercicesClos)
            {
                int resultatParse;
                // For closed-year deletion, the parameters must hold a strictly positive whole
                // number; "0", "-1" or text are refused.
                return !string.IsNullOrEmpty(parametresLancement) && int.TryParse(parametresLancement, out resultatParse) && resultatParse > default(int);
            }

            return true;
        }
        #endregion
    }
}
