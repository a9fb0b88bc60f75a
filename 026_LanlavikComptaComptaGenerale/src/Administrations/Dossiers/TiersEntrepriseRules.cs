using System;
using Lanlavik.Compta.Common;
using Lanlavik.Data;
using Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers
{
    /// <summary>
    /// Classe contenant les règles de gestion pour l'entité [TiersEntreprise]
    /// </summary>
    public static class TiersEntrepriseRules
    {
        /// <summary>
        /// Détermine si une date de situation est valide
        /// </summary>
        /// <param name="dateDebut">Date de début</param>
        /// <param name="dateFin">Date de fin</param>
        /// <param name="dateSituation">Date de situation</param>
        /// <returns>Vrai ou faux</returns>
        private static Boolean EstDateSituationValide(DateTime dateDebut, DateTime dateFin, DateTime dateSituation)
        {
            //La valeur doit se trouver dans l'intervalle défini par rapport aux dates passées en entrée (comparaison poussée)
            return dateSituation.IsBetween(dateDebut, dateFin, DateComparisonType.DateAndTime);
        }

        /// <summary>
        /// Obtient la date de situation valide par rapport à l'exercice actif donné
        /// </summary>
        /// <param name="dateDebutPremierExerciceOuvert">Date de début de l'exercice actif ou de son premier exercice dossier ouvert</param>
        /// <param name="dateFinDernierExerciceOuvert">Date de fin de l'exercice actif ou de son dernier exercice dossier ouvert</param>
        /// <param name="dateSituationTheorique">Date théorique d'aujourd'hui ou de la fin de l'exercice si hors période</param>
        /// <returns>La date de situation</returns>
        public static DateTime? ObtenirDateSituation(DateTime dateDebutPremierExerciceOuvert, DateTime dateFinDernierExerciceOuvert, DateTime? dateSituationTheorique)
        {
            // A missing theoretical date has no situation date, so null is returned rather than a
            // fallback date.
            if (!dateSituationTheorique.HasValue)
            {
                return null;
            }
            // The date is returned unchanged only when it falls within the open period, compared
            // on the full date and time. Otherwise the result is null.
            return EstDateSituationValide(dateDebutPremierExerciceOuvert, dateFinDernierExerciceOuvert, dateSituationTheorique.Value) ? dateSituationTheorique : null;
        }

        /// <summary>
        /// Vérifie que la date de situation est valide par rapport à l'exercice actif donné
        /// </summary>
        /// <param name="tiersEntreprise">Entité à vérifier</param>
        /// <param name="dateDebutPremierExerciceOuvert">Date de début de l'exercice actif ou de son premier exercice dossier ouvert</param>
        /// <param name="dateFinDernierExerciceOuvert">Date de fin de l'exercice actif ou de son dernier exercice dossier ouvert</param>
        /// <param name="dateSituationTheorique">Date théorique d'aujourd'hui ou de la fin de l'exercice si hors période</param>
        /// <param name="br">Résultat (valeur retournée)</param>
        public static void VerifierValiditeDateSituation(DossierEntreprise tiersEntreprise, DateTime dateDebutPremierExerciceOuvert, DateTime dateFinDernierExerciceOuvert, DateTime? dateSituationTheorique, out BusinessResult br)
        {
            br = new BusinessResult();

            //Si la date est null, on la valide
            if (!dateSituationTheorique.HasValue)
            {
                // A missing date is accepted, so the returned result has no violation.
                return;
            }

            //On appelle la fonction de validation par rapport à la date de situation
            if (!EstDateSituationValide(dateDebutPremierExerciceOuvert, dateFinDernierExerciceOuvert, dateSituationTheorique.Value))
            {
                // The error is attached to the DateSituation property of this entity, so callers
                // can show it on that field.
                br.EntitiesRef[tiersEntreprise].PropertiesRef["DateSituation"].Violations
                    .Add(BusinessErrorKindsCompta.Common.DateSituationDoitAppartenirExerciceActif, BusinessViolationLevel.Error, EntrepriseErrorsCodes.DateSituationDoitAppartenirExerciceActif);
            }
        }
    }
}
