using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Text;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.Common.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux;
using Lanlavik.Compta.ComptaGenerale.Emprunt;
using Lanlavik.Compta.ComptaGenerale.Immobilisations;
using Lanlavik.Compta.ComptaGenerale.Periodes.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.Suppression;
using Lanlavik.Compta.ComptaGenerale.Periodes.Situations;
using Lanlavik.Compta.ComptaGenerale.Stocks;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.Periodes.Exercices
{
    /// <summary>
    /// Règles de gestion des exercices.
    /// </summary>
    public static class ExerciceRules
    {
        #region Constantes

        private const int _nbAnneesAConserver = 10;
        public static readonly int TAILLECODEALPHA = 5;

        /// <summary> Nom de la ressource des textes en fonction du métier gérant le problème</summary>
        private const string RESX = "ComptaGenerale.Periodes.Exercices.Erreurs";

        #endregion

        #region EstExerciceClosOuArchive

        /// <summary>
        /// Vérifie si un exercice est clos/archivé
        /// </summary>
        /// <param name="exercice">exercice</param> 
        /// <returns>Vrai si l'exercice est clos/archivé</returns>
        public static bool EstExerciceClosOuArchive(Exercice exercice)
        {
            return exercice.EtatExerciceId == EtatExercice.Clos || exercice.EtatExerciceId == EtatExercice.SvgArchive;
        }

        #endregion

        #region EstExerciceClos

        /// <summary>
        /// Vérifie si un exercice est clos
        /// </summary>
        /// <param name="exercice">exercice</param> 
        /// <returns>Vrai si l'exercice est clos</returns>
        public static bool EstExerciceClos(Exercice exercice)
        {
            return exercice.EtatExerciceId == EtatExercice.Clos;
        }

        #endregion

        #region EstExercicePresent

        /// <summary>
        /// Vérifie si un exercice n'est pas supprimé
        /// </summary>
        /// <param name="exercice">exercice</param> 
        /// <returns>Vrai si l'exercice n'est pas supprimé</returns>
        public static bool EstExercicePresent(Exercice exercice)
        {
            return exercice.EtatExerciceId != EtatExercice.Supprime;
        }

        #endregion

        #region EstExercicePrecedentClosProvisoire

        public static bool EstExercicePrecedentClosProvisoire(List<Exercice> listeExercice, DateTime date)
        {
            bool estExercicePrecedentClosProvisoire = false;
            Exercice exercice = ObtenirExerciceParDate(listeExercice, date);
            if (exercice != null)
            {
                Exercice exercicePrecedant = ObtenirExercicePrecedent(listeExercice, exercice.Id);
                if (exercicePrecedant != null)
                {
                    estExercicePrecedentClosProvisoire = exercicePrecedant.EstClosProvisoire;
                }
            }

            return estExercicePrecedentClosProvisoire;
        }

        #endregion

        #region EstExoADateOuvert

        /// <summary>
        /// Vérifie si exercice à la dtFin settée existe ou pas
        /// </summary>
        /// <param name="listeExo"></param>
        /// <param name="dateExo"></param>
        /// <returns></returns>
        public static bool EstExoADateOuvert(List<Exercice> listeExo, DateTime dateExo)
        {
            var exoEnCours = ObtenirExerciceParDate(listeExo, dateExo);

            return exoEnCours != null && exoEnCours.EtatExerciceId == EtatExercice.Ouvert && (!exoEnCours.EstClosProvisoire);

        }

        #endregion

        #region VerifierIntervalIdentique

        /// <summary>
        /// Vérifie si les Intervals sont identiques
        /// </summary>
        /// <param name="exercice">exercice</param> 
        /// <param name="dateDebut">dateDebut</param> 
        /// <param name="dateFin">dateFin</param> 
        /// <returns>Vrai si les Intervals sont identiques</returns>
        public static bool VerifierIntervalIdentique(Exercice exercice, DateTime dateDebut, DateTime dateFin)
        {
            if (exercice.DtDeb.Equals(dateDebut))
            {
                return exercice.DtFin.Equals(dateFin);
            }
            return false;
        }

        #endregion

        #region EstExerciceActif

        /// <summary>
        /// Vérifie si un exercice est actif
        /// </summary>
        /// <param name="exercice">exercice</param> 
        /// <returns>Vrai si l'exercice est actif</returns>
        public static bool EstExerciceActif(Exercice exercice)
        {
            return exercice.EtatExerciceId == EtatExercice.Ouvert;
        }

        #endregion

        #region ObtenirExercice

        /// <summary>
        /// Obtient l'exercice par rapport à une date donnée.
        /// </summary>
        /// <param name="exercices">Liste des exercices</param>
        /// <param name="date">Date</param>
        /// <returns>Exercice</returns>
        public static Exercice ObtenirExerciceCreation(IEnumerable<Exercice> exercices, DateTime date)
        {
            if (exercices == null)
            {
                throw new ArgumentNullException("exercices");
            }

            Exercice exerciceSelectionne = null;
            bool premierTour = true;

            foreach (Exercice exercice in exercices)
            {
                //Cas des LTR sans exercice sur leur dossier.
                if (!EstExerciceClosOuArchive(exercice))
                {
                    // The first eligible year is kept as a fallback, so a date outside every year
                    // still returns a year as long as one eligible year exists.
                    if (premierTour)
                    {
                        exerciceSelectionne = exercice;
                        premierTour = false;
                    }

                    // Stops at the first eligible year that contains the date. When years overlap,
                    // the list order decides which one wins.
                    if (date.Date.IsBetween(exercice.DtDeb, exercice.DtFin, DateComparisonType.DateOnly))
                    {
                        exerciceSelectionne = exercice;
                        break;
                    }
                }
            }

            return exerciceSelectionne;
        }

        /// <summary>
        /// Obtient le premier exercice pour une liste d'exercice donnée.
        /// </summary>
        /// <param name="listeExercice">Liste d'exercice</param>
        /// <returns>premier exercice par date de fin</returns>
        public static Exercice ObtenirPremierExerciceOuvert(IEnumerable<Exercice> listeExercice)
        {
            return listeExercice.Where(e => e.EtatExerciceId == EtatExercice.Ouvert).OrderBy(p => p.DtFin).FirstOrDefault();
        }

        /// <summary>
        /// Obtient le dernier exercice pour une liste d'exercice donnée.
        /// </summary>
        /// <param name="listeExercice">Liste d'exercice</param>
        /// <returns>Dernier exercice</returns>
        public static Exercice ObtenirDernierExerciceOuvert(IEnumerable<Exercice> listeExercice)
        {
            return ObtenirDernierExercice(ObtenirListeExerciceOuverts(listeExercice.ToList()));
        }

        /// <summary>
        /// Obtient le dernier exercice pour une liste d'exercice donnée.
        /// </summary>
        /// <param name="listeExercice">Liste d'exercice</param>
        /// <returns>Dernier exercice</returns>
        public static Exercice ObtenirDernierExercice(IEnumerable<Exercice> listeExercice)
        {
            return listeExercice.OrderByDescending(e => e.DtFin).FirstOrDefault();
        }

        /// <summary>
        /// Obtient le dernier exercice pour une liste d'exercice donnée.
        /// </summary>
        /// <param name="listeExercice">Liste d'exercice</param>
        /// <returns>Dernier exercice</returns>
        public static Exercice ObtenirDernierExercice(List<Exercice> listeExercice)
        {
            return listeExercice.OrderByDescending(e => e.DtFin).FirstOrDefault();
        }

        /// <summary>
        /// Obtient le dernier exercice pour une liste d'exercice donnée.
        /// </summary>
        /// <param name="listeExercice">Liste d'exercice</param>
        /// <param name="exerciceExclusId">ID de l'exercice à exclure de la recherche</param>
        /// <returns>Dernier exercice</returns>
        public static Exercice ObtenirDernierExercice(IEnumerable<Exercice> listeExercice, Guid exerciceExclusId)
        {
            return listeExercice.Where(e => !e.Id.IsEqual(exerciceExclusId)).OrderByDescending(e => e.DtFin).FirstOrDefault();
        }

        /// <summary>
        /// Obtient le premier exercice pour une liste d'exercice donnée.
        /// </summary>
        /// <param name="listeExercice">Liste d'exercice</param>
        /// <returns>premier exercice</returns>
        public static Exercice ObtenirPremierExercice(IEnumerable<Exercice> listeExercice)
        {
            return listeExercice.OrderBy(e => e.DtFin).FirstOrDefault();
        }

        /// <summary>
        /// Obtient le premier exercice pour une liste d'exercice donnée.
        /// </summary>
        /// <param name="listeExercice">Liste d'exercice</param>
        /// <param name="exerciceExclusId">ID de l'exercice à exclure de la recherche</param>
        /// <returns>Premier exercice</returns>
        public static Exercice ObtenirPremierExercice(IEnumerable<Exercice> listeExercice, Guid exerciceExclusId)
        {
            return listeExercice.Where(e => !e.Id.IsEqual(exerciceExclusId)).OrderBy(e => e.DtFin).FirstOrDefault();
        }

        /// <summary>
        /// Obtient le premier exercice pour une liste d'exercice donnée.
        /// </summary>
        /// <param name="listeExercice">Liste d'exercice</param>
        /// <returns>premier exercice</returns>
        public static Exercice ObtenirPremierExercice(List<Exercice> listeExercice)
        {
            return listeExercice.OrderBy(e => e.DtFin).FirstOrDefault();
        }

        /// <summary>
        /// Obtient l'exercice par rapport à une date donnée.
        /// </summary>
        /// <param name="exercices">Liste des exercices</param>
        /// <param name="date">Date</param>
        /// <returns>Exercice</returns>
        public static Exercice ObtenirExerciceParDate(IEnumerable<Exercice> exercices, DateTime date)
        {
            if (exercices == null)
            {
                throw new ArgumentNullException(nameof(exercices), "exercices != null");
            }

            // A date that falls in more than one year returns the year with the earliest start
            // date, then the earliest end date. Returns null when no year contains the date.
            return exercices
                .Where(e => date.IsGreaterThanOrEqualTo(e.DtDeb, DateComparisonType.DateOnly) && date.IsLessThanOrEqualTo(e.DtFin, DateComparisonType.DateOnly))
                .OrderBy(e => e.DtDeb).ThenBy(e => e.DtFin)
                .FirstOrDefault();
        }

        /// <summary>
        /// Obtient l'exercice par rapport à une liste d'exercice donnée.
        /// </summary>
        /// <param name="exercices">Liste des exercices</param>
        /// <param name="date">Date</param>
        /// <returns>Exercice</returns>
        [Obsolete(@"Cette méthode est dépréciée car elle a le même comportement que la méthode ObtenirExerciceParDate. Utiliser cette dernière à la place.")]
        public static Exercice ObtenirExercice(IEnumerable<Exercice> exercices, DateTime date)
        {
            if (exercices == null)
            {
                throw new ArgumentNullException(nameof(exercices), "exercices != null");
            }

            return ObtenirExerciceParDate(exercices, date);
        }

        /// <summary>
        /// Obtient l'exercice par rapport à une liste d'exercice donnée.
        /// </summary>
        /// <param name="listeExercice"></param>
        /// <param name="codeExercice"></param>
        /// <returns>Exercice</returns>
        public static Exercice ObtenirExercice(IEnumerable<Exercice> listeExercice, int codeExercice)
        {
            if (listeExercice == null)
            {
                throw new ArgumentNullException(nameof(listeExercice), "listeExercice != null");
            }
            return listeExercice.FirstOrDefault(exo => exo.Code == codeExercice);
        }

        /// <summary>
        /// Obtient l'exercice par rapport à une liste d'exercice donnée.
        /// </summary>
        /// <param name="listeExercice"></param>
        /// <param name="exerciceId"></param>
        /// <returns>Exercice</returns>
        public static Exercice ObtenirExercice(IEnumerable<Exercice> listeExercice, Guid exerciceId)
        {
            if (listeExercice == null)
            {
                throw new ArgumentNullException("listeExercice", "listeExercice != null");
            }
            return listeExercice.FirstOrDefault(exo => exo.Id.IsEqual(exerciceId));
        }
        #endregion

        #region ObtenirListeExercice

        /// <summary>
        /// Obtient la liste des exercices par rapport à une période donnée.
        /// </summary>
        /// <param name="exercices">Liste des exercices</param>
        /// <param name="dateDebut">Date de début période</param>
        /// <param name="dateFin">Date de fin période</param>
        /// <returns>Liste des exercices</returns>
        public static List<Exercice> ObtenirListeExercice(IEnumerable<Exercice> exercices, DateTime dateDebut, DateTime dateFin)
        {
            if (exercices == null)
            {
                throw new ArgumentNullException(nameof(exercices), "exercices != null");
            }

            return exercices
                .Where(e => e.DtFin.IsGreaterThanOrEqualTo(dateDebut, DateComparisonType.DateOnly) && e.DtDeb.IsLessThanOrEqualTo(dateFin, DateComparisonType.DateOnly))
                .OrderBy(e => e.DtDeb).ThenBy(e => e.DtFin)
                .ToList();
        }

        /// <summary>
        /// Obtient l'exercice précédent par rapport à un exercice donné.
        /// </summary>
        /// <param name="listeExercice">Liste des exercices</param>
        /// <param name="exerciceId">ID de l'exercice</param>
        /// <returns>Exercice</returns>
        public static Exercice ObtenirExercicePrecedent(List<Exercice> listeExercice, Guid exerciceId)
        {
            if (listeExercice == null)
            {
                return null;
            }

            Exercice exerciceSelectionne = ObtenirExercice(listeExercice, exerciceId);
            if (exerciceSelectionne == null)
            {
                return null;
            }

            // The previous year is the one that ends exactly the day before this one starts. A gap
            // between years therefore means there is no previous year.
            DateTime dtFinExoPrecedent = exerciceSelectionne.DtDeb.AddDays(-1);
            // Find returns the first match in list order if several years end on that day.
            return listeExercice.Find(p => p.DtFin.IsEqualTo(dtFinExoPrecedent, DateComparisonType.DateOnly));
        }

        /// <summary>
        /// Obtient l'exercice suivant par rapport à un exercice donné.
        /// </summary>
        /// <param name="listeExercice">Liste des exercices</param>
        /// <param name="exerciceId">ID de l'exercice</param>
        /// <returns>Exercice</returns>
        public static Exercice ObtenirExerciceSuivant(List<Exercice> listeExercice, Guid exerciceId)
        {
            Exercice resultat = null;
            if (listeExercice != null)
            {
                Exercice exerciceSelectionne = ObtenirExercice(listeExercice, exerciceId);
                if (exerciceSelectionne != null)
                {
                    // The next year is the one that starts exactly the day after this one ends. A
                    // gap between years gives null.
                    var dtDebutExoSuivant = exerciceSelectionne.DtFin.AddDays(1);
                    resultat = listeExercice.Find(p => p.DtDeb.IsEqualTo(dtDebutExoSuivant, DateComparisonType.DateOnly));
                }
            }
            return resultat;
        }

        /// <summary>
        /// Obtient les exercices ouverts depuis une liste des exercices
        /// </summary>
        /// <param name="listeExercice">Liste des exercices</param>
        /// <returns>Exercice</returns>
        public static List<Exercice> ObtenirListeExerciceOuverts(List<Exercice> listeExercice)
        {
            if (listeExercice == null)
            {
                return new List<Exercice>();
            }

            return listeExercice.FindAll(e => e.EtatExerciceId == EtatExercice.Ouvert);
        }

        /// <summary>
        /// Obtient l'exercice clos le plus récent depuis une liste des exercices
        /// </summary>
        /// <param name="listeExercice">Liste des exercices</param>
        /// <returns>Exercice</returns>
        public static Exercice ObtenirExerciceClosLePlusRecent(List<Exercice> listeExercice)
        {
            // An empty or null list returns null before LINQ is called.
            if (listeExercice.IsNullOrEmpty())
            {
                return null;
            }

            // Sorts by end date from latest to earliest, then keeps only closed years. Archived
            // years are not counted as closed here.
            return listeExercice.OrderByDescending(e => e.DtFin).FirstOrDefault(e => e.EtatExerciceId == EtatExercice.Clos);
        }

        #endregion

        #region EstExerciceValide

        /// <summary>
        /// Vérifie que l'exercice est valide (imputation et dates)
        /// </summary>
        /// <param name="exercice">Exercice</param>
        /// <param name="listeExercice">Liste des exercices</param>
        /// <returns>Résultat de règle: TRUE si la date est valide sinon FALSE</returns>
        public static BusinessResult EstExerciceValide(Exercice exercice, List<Exercice> listeExercice)
        {
            BusinessResult result = new BusinessResult();
            result.Merge(EstCodeAlphaExerciceValide(exercice, listeExercice));
            // Each check runs only if the ones before it passed, so at most one kind of error is
            // reported: code alpha first, then dates, then length.
            if (result.IsSuccess)
            {
                result.Merge(EstDateFinExerciceValide(exercice.DtDeb, exercice.DtFin));
                if (result.IsSuccess)
                {
                    result.Merge(EstDureeExerciceValide(exercice));
                }
            }

            return result;
        }

        #endregion

        #region EstCodeAlphaExerciceValide

        /// <summary>
        /// Vérifie si le code alpha d'un exercice est valide
        /// </summary>
        /// <param name="exercice">Exercice</param>
        /// <param name="listeExercice">Liste des exercices</param>
        /// <returns>BusinessResult</returns>
        public static BusinessResult EstCodeAlphaExerciceValide(Exercice exercice, List<Exercice> listeExercice)
        {
            BusinessResult result = new BusinessResult();

            // A blank code alpha is reported as missing and the duplicate check is skipped.
            if (string.IsNullOrWhiteSpace(exercice.CodeAlpha))
            {
                result.AddError<string>(() => exercice.CodeAlpha, COBusinessErrorKinds.DonneeObligatoire, "ComptaGenerale.Periodes.Exercices.Erreurs.CodeAlphaObligatoire");
            }
            else
            {
                foreach (Exercice exerciceExistant in listeExercice)
                {
                    // Years that share the same numeric Code are treated as the same year, so a
                    // year never collides with itself. The comparison uses the current culture,
                    // not an ordinal comparison.
                    if (exerciceExistant.Code != exercice.Code && exerciceExistant.CodeAlpha.CompareTo(exercice.CodeAlpha, StringComparison.CurrentCulture) == 0)
                    {
                        result.AddError<string>(() => exercice.CodeAlpha, COBusinessErrorKinds.DonneeIncorrecte, ExerciceCodes.CodeAlphaExistant, exercice.CodeAlpha);
                        // Only the first duplicate is reported.
                        break;
                    }
                }
            }

            return result;
        }

        #endregion

        #region EstDansListeExercice

        /// <summary>
        /// Vérifie si une date est bien présente parmis tout les dates des exercices présent dans la liste
        /// </summary>
        /// <param name="listeExercice"></param>
        /// <param name="dateRecherche"></param>
        /// <returns></returns>
        public static bool EstDansListeExercice(List<Exercice> listeExercice, DateTime dateRecherche)
        {
            var listeDateDebutExercice = new List<DateTime>();
            var listeDateFinExercice = new List<DateTime>();

            // Distinct does not change the min or max. Min and Max throw on an empty list, so the
            // list must hold at least one year.
            listeDateDebutExercice.AddRange(listeExercice.Select(s => s.DtDeb).Distinct());
            listeDateFinExercice.AddRange(listeExercice.Select(s => s.DtFin).Distinct());

            var dateMin = listeDateDebutExercice.Min();
            var dateMax = listeDateFinExercice.Max();

            // Only the outer bounds are checked, so a date in a gap between two years still counts
            // as inside the list.
            return dateRecherche.IsBetween(dateMin, dateMax, DateComparisonType.DateOnly);
        }

        #endregion

        #region EstDateFinExerciceValide

        /// <summary>
        /// Vérifie que la date de fin d'un exercice est valide: postérieure à la date de début
        /// </summary>
        /// <param name="dateDebut">Date de début</param>
        /// <param name="dateFin">Date de fin</param>
        /// <returns>Résultat de règle</returns>
        public static BusinessResult EstDateFinExerciceValide(DateTime dateDebut, DateTime dateFin)
        {
            BusinessResult resultat = new BusinessResult();

            // The end date may equal the start date, so a one-day year passes this check. Only the
            // date part is compared.
            if (!dateFin.IsGreaterThanOrEqualTo(dateDebut, DateComparisonType.DateOnly))
            {
                resultat.Violations.Add(COBusinessErrorKinds.ValeurDebutSuperieureValeurFin, BusinessViolationLevel.Error, ExerciceCodes.DateFinInvalide);
            }

            return resultat;
        }

        #endregion

        #region EstDureeExerciceValide

        /// <summary>
        /// Vérifie que la durée d'un exercice est valide : durée maximale de 729 jours ou 730 jours si un 29 février est compris dans l'intervalle.
        /// </summary>
        /// <param name="exercice">Exercice</param>
        /// <returns>Résultat de règle</returns>
        public static BusinessResult EstDureeExerciceValide(Exercice exercice)
        {
            BusinessResult resultat = new BusinessResult();
            var bisextile = false;
            // Looks at every calendar year from the start year to the end year, because a year
            // longer than twelve months can contain more than one 29 February.
            for (int year = exercice.DtDeb.Year; year <= exercice.DtFin.Year; year++)
            {
                if (DateTime.IsLeapYear(year) && new DateTime(year, 2, 29).IsBetween(exercice.DtDeb, exercice.DtFin, DateComparisonType.DateOnly))
                {
                    bisextile = true;
                }
            }

            // TotalDays counts the days between the two dates, not including the start day. So
            // 01/01/2023 to 31/12/2024 gives 730.
            TimeSpan diffDate = exercice.DtFin.Subtract(exercice.DtDeb);

            // The limit is 729 days between the dates, or 730 when a 29 February falls inside the
            // range. Example: 01/01/2023 to 30/12/2024 gives 729 and contains 29/02/2024, so it
            // passes. A negative span is rejected in every case.
            if ((bisextile && (diffDate.TotalDays > 730)) || ((!bisextile && (diffDate.TotalDays > 729) || (diffDate.TotalDays < 0))))
            {
                resultat.Violations.Add(COBusinessErrorKinds.DonneeIncorrecte, BusinessViolationLevel.Error, ExerciceCodes.DureeExerciceInvalide);
            }

            return resultat;
        }

        /// <summary>
        /// Vérifie si la durée d'un exercice est différent que 1 an
        /// </summary>
        /// <param name="dateDeDebut">La date de début</param>
        /// <param name="dateDeFin">La date de fin</param>
        /// <returns></returns>
        public static bool EstDureeExerciceDifferente1An(DateTime dateDeDebut, DateTime? dateDeFin)
        {
            bool estExerciceDeDureeDifferente = false;


            // With no end date, the length is reported as not different from one year.
            if (dateDeFin != null)
            {
                // One year minus one day is the end of a standard year. Example: start 01/07/2023
                // gives 30/06/2024. Any other end date counts as a different length.
                DateTime datePlus1An = dateDeDebut.AddYears(1);
                datePlus1An = datePlus1An.AddDays(-1);
                // CompareTo also compares the time of day, so an end date that carries a time part
                // never matches the computed date.
                if (!(datePlus1An.CompareTo((DateTime)dateDeFin) == 0))
                {
                    estExerciceDeDureeDifferente = true;
                }

            }

            return estExerciceDeDureeDifferente;
        }

        #endregion

        #region EstDateExerciceObligatoire

        /// <summary>
        /// Controler si la date d'exercice a été renseignée.
        /// </summary>
        /// <param name="date"></param>
        /// <returns></returns>
        public static BusinessResult ControlerDateExerciceObligatoire(DateTime? date)
        {
            BusinessResult resultat = new BusinessResult();
            if (!date.HasValue)
            {
                resultat.AddError(COBusinessErrorKinds.DonneeObligatoire,
                    "ComptaGenerale.GestionEntreprises.GestionDossiers.InitialisationDossiers.InitialisationDossierErrors.ExerciceObligatoire");
            }

            return resultat;
        }


        /// <summary>
        /// Controler si la date d'exercice a été renseignée.
        /// </summary>
        /// <param name="dateDeb"></param>
        /// <param name="dateFin"></param>
        /// <returns></returns>
        public static BusinessResult ControlerExerciceObligatoire(DateTime? dateDeb, DateTime? dateFin)
        {
            BusinessResult resultat = new BusinessResult();
            if (!dateDeb.HasValue || !dateFin.HasValue)
            {
                resultat.AddError(COBusinessErrorKinds.DonneeObligatoire,
                    "ComptaGenerale.GestionEntreprises.GestionDossiers.InitialisationDossiers.InitialisationDossierErrors.ExerciceObligatoire");
            }

            return resultat;
        }
        #endregion

        #region EstDateFinExerciceDateFinMois

        /// <summary>
        /// Vérifie que la date de fin est la date de fin du mois
        /// </summary>
        /// <param name="dateDeFin">Date de fin</param>
        /// <returns>Vrai si la date de fin est la date de fin du mois</returns>
        public static bool EstDateFinExerciceDateFinMois(DateTime? dateDeFin)
        {
            return dateDeFin != null && dateDeFin.Value.IsLastDayOfMonth();
        }

        #endregion

        #region EstExerciceValideAvecGestionInterne

        /// <summary>
        /// Vérifie que l'exercice est valide (imputation et dates)
        /// </summary>
        /// <param name="exerciceN">Exercice en cours sur lequel controler l'exercice N-1 de la méthode</param>
        /// <param name="exerciceN1"> Exercice N-1 sur controler la concordance avec les dates de GI</param>
        /// <param name="exerciceGI">Exercice gestion interne correspondant à exerciceN1</param>
        /// <returns>Résultat de règle: TRUE si la date est valide sinon FALSE</returns>
        public static BusinessResult EstExerciceValideAvecGestionInterne(Exercice exerciceN, Exercice exerciceN1,
            Exercice exerciceGI)
        {
            BusinessResult result = new BusinessResult();
            // Only an internal-management year that ends after year N is checked.
            if (exerciceGI != null && exerciceGI.DtFin.IsGreaterThan(exerciceN.DtFin, DateComparisonType.DateOnly))
            {
                // The warning is raised when that year does not start the day after year N ends,
                // meaning the two calendars do not line up.
                if (exerciceGI.DtDeb.CompareTo(exerciceN.DtFin.AddDays(1)) != 0)
                {
                    result.AddWarning(() => exerciceN1.DtFin, COBusinessErrorKinds.DonneeIncorrecte,
                        "ComptaGenerale.Periodes.Exercices.Erreurs.AvertissementIncomptabiliteCALRELIX",
                        exerciceGI.DtDeb.ToShortDateString(), exerciceGI.DtFin.ToShortDateString());
                }
            }

            return result;
        }

        #endregion

        #region EstPossibleCreerExercice

        /// <summary>
        /// Vérifie si on peut créer un nouvel exercice dans ce cas d'utilisation
        /// </summary>
        /// <param name="listeExercice"></param>
        /// <param name="estEtalon"></param>
        /// <returns>BusinessResult</returns>
        public static BusinessResult EstPossibleCreerExercice(List<Exercice> listeExercice, bool estEtalon)
        {
            var result = EstNouvelExercicePossible(listeExercice);

            // The sample-file check runs only when the open-year check passed, so only one error
            // is reported.
            if (result.IsSuccess)
            {
                result.Merge(EstNouvelExercicePossiblePourEtalon(estEtalon));
            }

            return result;
        }

        /// <summary>
        /// Vérifie si on peut créer un nouvel exercice
        /// </summary>
        /// <param name="listeExercice"></param>
        /// <returns>BusinessResult</returns>
        public static BusinessResult EstNouvelExercicePossible(List<Exercice> listeExercice)
        {
            BusinessResult resultValidation = new BusinessResult();

            // Creation is refused once two or more years are open. With zero or one open year it
            // is allowed.
            if (listeExercice.Count(x => x.EtatExerciceId == EtatExercice.Ouvert) > 1)
            {
                resultValidation.Violations.Add(COBusinessErrorKinds.DonneeIncorrecte, BusinessViolationLevel.Error, ExerciceCodes.CreationExerciceImpossible);
            }

            return resultValidation;
        }

        /// <summary>
        /// Vérifie si on peut créer un nouvel exercice sur un dossier étalon.
        /// </summary>
        /// <param name="estEtalon"></param>
        /// <returns></returns>
        public static BusinessResult EstNouvelExercicePossiblePourEtalon(bool estEtalon)
        {
            BusinessResult resultValidation = new BusinessResult();

            if(estEtalon)
            {
                resultValidation.Violations.Add(COBusinessErrorKinds.DonneeIncorrecte, BusinessViolationLevel.Error, ExerciceCodes.CreationExerciceImpossibleSurEtalon);
            }

            return resultValidation;
        }

        #endregion

        #region InitialiserExerciceN1

        /// <summary>
        /// Calculer le code interne de l'Exercice 
        /// </summary>
        /// <param name="exerciceN"></param>
        /// <param name="dateFinExoN1"></param>
        /// <returns>int</returns>
        public static int CalculerCodeInterneExercice(Exercice exerciceN, DateTime dateFinExoN1)
        {
            // Without an existing year N, the code falls back to the end year of the new year.
            // Otherwise the code is the next number after N's code.
            int codeExercideN1 = dateFinExoN1.Year;
            if (exerciceN != null)
            {
                codeExercideN1 = exerciceN.Code + 1;
            }

            return codeExercideN1;
        }

        /// <summary>
        /// Calculer la date de debut du nouvel exercice.
        /// </summary>
        /// <param name="exerciceN"></param>
        /// <returns></returns>
        public static DateTime CalculerDateDebutNouvelExercice(Exercice exerciceN)
        {
            return exerciceN.DtFin.AddDays(1);
        }

        /// <summary>
        /// Calculer la date de fin du nouvel exercice.
        /// </summary>
        /// <param name="exerciceN"></param>
        /// <returns></returns>
        public static DateTime CalculerDateFinNouvelExercice(Exercice exerciceN)
        {
            // AddYears keeps the day and month of N's end, so the new year ends one year after N
            // ends. Example: N ends 31/12/2023, the new year runs 01/01/2024 to 31/12/2024.
            return exerciceN.DtFin.AddYears(1);
        }

        /// <summary>
        /// Calculer la date de fin du nouvel exercice.
        /// </summary>
        /// <param name="exerciceN"></param>
        /// <param name="exerciceSuivantGI"></param>
        /// <returns></returns>
        public static DateTime CalculerDateFinNouvelExercice(Exercice exerciceN, Exercice exerciceSuivantGI)
        {
            // The end date of the matching internal-management year is used only when that year
            // starts exactly the day after N ends and ends after N. Otherwise the new year lasts
            // one year.
            if (exerciceSuivantGI != null && exerciceSuivantGI.DtFin.IsGreaterThan(exerciceN.DtFin, DateComparisonType.DateOnly))
            {
                if (exerciceSuivantGI.DtDeb.CompareTo(exerciceN.DtFin.AddDays(1)) == 0)
                {
                    return exerciceSuivantGI.DtFin;
                }
            }

            return CalculerDateFinNouvelExercice(exerciceN);
        }

        /// <summary>
        /// Calculer le code Alpha d'un exercice en fonction de ses dates de début et de fin.
        /// </summary>
        /// <param name="exercice">Exercice.</param>
        /// <returns>Code alpha de l'exercice.</returns>
        public static string CalculerCodeAlphaExercice(Exercice exercice)
        {
            return CalculerCodeAlphaExercice(exercice.DtDeb, exercice.DtFin);
        }

        /// <summary>
        /// Calculer le code Alpha d'un exercice en fonction de ses dates de début et de fin.
        /// </summary>
        /// <param name="dateDebutexercice"></param>
        /// <param name="dateFinExercice"></param>
        /// <returns>Code alpha de l'exercice.</returns>
        public static string CalculerCodeAlphaExercice(DateTime dateDebutexercice, DateTime dateFinExercice)
        {
            var codeAlpha = string.Empty;

            // A year within one calendar year gets its four-digit year ("2023"). A year that spans
            // two calendar years gets two-digit years joined by a slash ("23/24").
            if (dateDebutexercice.Year == dateFinExercice.Year)
            {
                codeAlpha = dateDebutexercice.Year.ToString(CultureInfo.CurrentCulture);
            }
            else
            {
                codeAlpha = dateDebutexercice.ToString("yy", CultureInfo.CurrentCulture) + "/" + dateFinExercice.ToString("yy", CultureInfo.CurrentCulture);
            }

            return codeAlpha;
        }

        /// <summary>
        /// Calculer un code Alpha unique d'un exercice en fonction de ses dates de début et de fin et de celle des autres exercices dans le dossier.
        /// </summary>
        /// <param name="exercice">Exercice dont il faut déterminer le code alpha.</param>
        /// <param name="listeExerciceExistant">Liste des exercices existants dans le dossier.</param>
        /// <returns>Code alpha de l'exercice.</returns>
        public static string CalculerCodeAlphaExerciceUnique(Exercice exercice, List<Exercice> listeExerciceExistant)
        {
            StringBuilder stringBuilder = new StringBuilder();
            Exercice exerciceTemporaire = new Exercice { CodeAlpha = CalculerCodeAlphaExercice(exercice.DtDeb, exercice.DtFin) };

            List<Exercice> listeExoAComparer = listeExerciceExistant.Where(e => !e.Id.IsEqual(exercice.Id)).ToList();

            // Keeps changing the candidate code until no other year in the list has the same code
            // alpha. The year itself is excluded from the list first, so it never collides with
            // its own stored code.
            while (!EstCodeAlphaExerciceValide(exerciceTemporaire, listeExoAComparer).IsSuccess)
            {
                stringBuilder.Clear();
                // Five characters means either a split code such as "23/24" or a code already
                // prefixed with a letter such as "A2023". In both cases one character is stepped
                // up instead of growing the code further.
                if (exerciceTemporaire.CodeAlpha.Length == TAILLECODEALPHA)
                {
                    int positionCodeAlpha;

                    // A leading letter means the prefix was already added, so the letter is
                    // stepped: "A2023" becomes "B2023". Otherwise the last character is stepped:
                    // "23/24" becomes "23/25".
                    if (char.IsLetter(exerciceTemporaire.CodeAlpha[0]))
                    {
                        positionCodeAlpha = 0;
                    }
                    else
                    {
                        positionCodeAlpha = 4;
                    }

                    Char charIncrement = exerciceTemporaire.CodeAlpha[positionCodeAlpha];
                    charIncrement++;

                    // Replace swaps every occurrence of that character, not only the one at the
                    // chosen position. Example: in "24/24" stepping the last '4' also changes the
                    // second character, which gives "25/25".
                    exerciceTemporaire.CodeAlpha = exerciceTemporaire.CodeAlpha.Replace(exerciceTemporaire.CodeAlpha[positionCodeAlpha], charIncrement);
                }
                else
                {
                    // A four-digit code such as "2023" gets an 'A' prefix and becomes "A2023". The
                    // next pass then sees five characters and steps the letter.
                    stringBuilder.Append('A');
                    stringBuilder.Append(exerciceTemporaire.CodeAlpha);
                    exerciceTemporaire.CodeAlpha = stringBuilder.ToString();
                }
            }

            return exerciceTemporaire.CodeAlpha;
        }

        /// <summary>
        /// InitialiserChampsCommunsExercice
        /// </summary>
        /// <param name="dossierId"></param>
        /// <param name="codeAlpha"></param>
        /// <param name="codeExercice"></param>
        /// <returns></returns>
        private static Exercice InitialiserChampsCommunsExercice(Guid dossierId, string codeAlpha, int codeExercice)
        {
            return new Exercice
            {
                Code = codeExercice,
                CodeAlpha = codeAlpha,
                DernierNoTransfert = 0,
                DossierId = dossierId,
                EstClosProvisoire = false,
                EstSvgArchive = false,
                Id = Guid.NewGuid()
            };
        }

        /// <summary>
        /// Initialiser l'exercice 
        /// </summary>
        /// <param name="dossierId"></param>
        /// <param name="dateDebut"></param>
        /// <param name="dateFin"></param>
        /// <param name="codeAlpha"></param>
        /// <param name="codeExerciceN"></param>
        /// <returns></returns>
        public static Exercice InitialiserExercice(Guid dossierId, DateTime dateDebut, DateTime dateFin, string codeAlpha,
            int codeExerciceN)
        {
            // The shared fields (new Id, no transfer, not provisionally closed, not archived) come
            // from InitialiserChampsCommunsExercice. The dates and all the states are then set to
            // open.
            Exercice exercice = InitialiserChampsCommunsExercice(dossierId, codeAlpha, codeExerciceN);
            exercice.DtDeb = dateDebut;
            exercice.DtFin = dateFin;
            exercice.EtatContratId = EtatExercice.Ouvert;
            exercice.EtatEmpruntId = EtatExercice.Ouvert;
            exercice.EtatExerciceId = EtatExercice.Ouvert;
            exercice.EtatImmoId = EtatExercice.Ouvert;
            exercice.EtatStockId = EtatExercice.Ouvert;

            return exercice;
        }

        /// <summary>
        /// Initialiser l'exercice N-1.
        /// </summary>
        /// <param name="dossierId"></param>
        /// <param name="exerciceN"></param>
        /// <param name="exerciceSuivantGI"></param>
        /// <returns></returns>
        public static Exercice InitialiserExerciceN1(Guid dossierId, Exercice exerciceN, Exercice exerciceSuivantGI = null)
        {
            // No state, Id or period is set here, so the caller fills them in.
            Exercice exerciceN1 = new Exercice
            {
                DossierId = dossierId,
                DtDeb = CalculerDateDebutNouvelExercice(exerciceN),
                DtFin = CalculerDateFinNouvelExercice(exerciceN, exerciceSuivantGI)
            };

            // The code alpha is made unique only against year N, not against every year of the
            // file.
            exerciceN1.CodeAlpha = CalculerCodeAlphaExerciceUnique(exerciceN1, new List<Exercice> { exerciceN });
            // This must run after DtFin is set, because the fallback code uses the end year.
            exerciceN1.Code = CalculerCodeInterneExercice(exerciceN, exerciceN1.DtFin);

            return exerciceN1;
        }

        /// <summary>
        /// Initialiser la période qui sera associé à l'exercice.
        /// </summary>
        /// <param name="exercice"></param>
        /// <returns></returns>
        public static Lanlavik.Compta.ComptaGenerale.Periodes.Periode InitialiserPeriode(Exercice exercice)
        {
            Lanlavik.Compta.ComptaGenerale.Periodes.Periode nouvellePeriode = new Lanlavik.Compta.ComptaGenerale.Periodes.Periode()
            {
                DossierId = exercice.DossierId,
                DtFin = exercice.DtFin,
                EstSituation = false,
                EtatPeriodeId = EtatPeriode.Ouverte,
                ExerciceId = exercice.Id,
                Id = Guid.NewGuid(),
                Libelle = ObtenirLibellePeriodeExercice(exercice.CodeAlpha),
                EstModifLigneStock = false,
                PossedeArchivEcri = false,
                FonctionnelId = ObtenirFonctionnelIdPeriode(exercice.DtFin)
            };
            return nouvellePeriode;
        }

        /// <summary>
        /// Obtenir la FonctionnelId d'une période à partir de la sa date de fin.
        /// </summary>
        /// <param name="dateFinExercice">Date de fin de l'exercice de la période.</param>
        /// <returns>GUID fonctionnel de la période.</returns>
        private static Guid ObtenirFonctionnelIdPeriode(DateTime dateFinExercice)
        {
            Guid resultat;
            // The end date is formatted as eight digits (ddMMyyyy) to fill the first group of the
            // GUID, so each period end date maps to one fixed identifier. Example: a year ending
            // 31/12/2023 gives {31122023-0000-0000-0000-000000000000}. The invariant culture keeps
            // the digits the same whatever the thread culture.
            resultat = Guid.Parse(@"{" + dateFinExercice.ToString("ddMMyyyy", CultureInfo.InvariantCulture) + @"-0000-0000-0000-000000000000}");
            return resultat;
        }

        /// <summary>
        /// Obtenir le libellé de la période à partir du code alpha de l'exercice associé.
        /// </summary>
        /// <param name="codeAlpha">Code alpha de l'exercice associé à la période.</param>
        /// <returns>Libellé de la période à utiliser.</returns>
        public static string ObtenirLibellePeriodeExercice(string codeAlpha)
        {
            return ApplicationResources.Instance.GetString("ComptaGenerale.Periodes.Periodes.LibellePeriodeExercice", codeAlpha);
        }

        #endregion

        #region InitialiserExerciceAntérieur
        /// <summary>
        /// Vérifie que l'on peut initialiser l'exercice antérieur.
        /// </summary>
        /// <param name="dossier">Dossier à étudier.</param>
        /// <param name="exerciceN">Exercice en cours/représentatif de l'exercice actuel du dossier.</param>      
        /// <param name="listeExercices">Liste des exercices du dossier renseignés pour les critères de celui-ci.</param>  
        /// <param name="listeJournaux">Liste des journaux du dossier utilisés pour les critères de celui-ci.</param>  
        /// <returns>BusinessResult avec information quant à la possibilité de créer un exercice antérieur.</returns>
        public static BusinessResult EstPossibleCreerExerciceAnterieur(Dossier dossier, Exercice exerciceN, List<Exercice> listeExercices, IEnumerable<Journal> listeJournaux)
        {
            BusinessResult resultat = new BusinessResult();

            // Refused when the file already has more than one year. An empty or null list, or a
            // list with exactly one year, passes this check.
            if (!listeExercices.IsNullOrEmpty() && listeExercices.Count != 1)
            {
                resultat.AddError(COBusinessErrorKinds.DonneeIntrouvable, "ComptaGenerale.Periodes.Exercices.Erreurs.CreationExAnterieurImpossibleSurDossierMultiExercice");
                return resultat;
            }

            if (dossier.EstEtalon)
            {
                resultat.AddError(COBusinessErrorKinds.DonneeIntrouvable, "ComptaGenerale.Periodes.Exercices.Erreurs.CreationExAnterieurSurEtalonImpossible");
                return resultat;
            }

            // Every journal must have its closing date on the day before year N starts. A single
            // journal that does not meet this blocks the creation. The check is skipped when there
            // are no journals or no year N.
            if (!listeJournaux.IsNullOrEmpty() && exerciceN != null && listeJournaux.ToList().Find(j => j.DateCloture.CompareTo(exerciceN.DtDeb.AddDays(-1)) != 0) != null)
            {
                resultat.AddError(COBusinessErrorKinds.DonneeIntrouvable, "ComptaGenerale.Periodes.Exercices.Erreurs.CreationExAnterieurArreteJournauxIncorrect");
                return resultat;
            }

            return resultat;
        }

        /// <summary>
        /// Vérifie que l'on peut initialiser l'exercice antérieur au statut clos/archivé.
        /// </summary>
        /// <param name="listeExercices">Liste des exercices du dossier.</param>        
        /// <param name="dateFin">Date de fin de l'exercice antérieur clos/archivé.</param>
        /// <returns>BusinessResult avec information quant à la possibilité de créer un exercice antérieur clos/archivé.</returns>
        public static BusinessResult EstPossibleCreerExerciceAnterieurClosArchive(List<Exercice> listeExercices, DateTime dateFin)
        {
            BusinessResult resultat = new BusinessResult();
            if (listeExercices != null && listeExercices.Count > 0)
            {
                // The archived earlier year must end the day before the earliest year of the file
                // starts. With no years there is nothing to check against.
                var exerciceForce = listeExercices.OrderBy(exo => exo.DtDeb).First();
                if (dateFin.AddDays(1).CompareTo(exerciceForce.DtDeb) != 0)
                {
                    resultat.AddError(
                        COBusinessErrorKinds.DonneeIncorrecte,
                        "ComptaGenerale.Periodes.Exercices.Erreurs.CreationExAnterieurClosArchiveDateFinIncorrecte");
                }
            }

            return resultat;
        }

        /// <summary>
        /// Calculer le code interne de l'Exercice antérieur à un exercice N existant.
        /// </summary>
        /// <param name="codeExerciceN">Code de l'exercice N dont on veut gérer les données antérieurs</param>
        /// <returns>Calcul du code losgique de l'exercice antérieur à l'exercice N indiqué dans codeExerciceN</returns>
        public static int CalculerCodeInterneExerciceAnterieur(int codeExerciceN)
        {
            // A code of zero or below is kept as it is, so the code never goes below zero.
            return (codeExerciceN > 0) ? codeExerciceN - 1 : codeExerciceN;
        }

        /// <summary>
        /// Initialiser un exercice antérieur à partir d'un exercice N existant sur le dossier
        /// </summary>
        /// <param name="dossierId">Identifant du dossier concerné</param>
        /// <param name="dateDebutExerciceN">Date de début de l'exercice courant du dossier</param>
        /// <param name="codeExerciceN">Code de l'exercice courant</param>
        /// <param name="dateDebutExercicePrecedentGI">Date de début de l'exercice n-1 de l'éventuel dossier GI associé</param>
        /// <returns>L'exercice d'entrée modifié pour correspondre aux valeur attendue pour un exercice antérieur</returns>
        public static Exercice InitialiserExerciceAnterieurDepuisExerciceN(Guid dossierId, DateTime dateDebutExerciceN, int codeExerciceN, DateTime? dateDebutExercicePrecedentGI)
        {
            // Starts on the internal-management previous year's start date when there is one.
            // Otherwise it starts one year before year N.
            DateTime dateDebut = (dateDebutExercicePrecedentGI != null) ? dateDebutExercicePrecedentGI.GetValueOrDefault() : dateDebutExerciceN.AddYears(-1);
            // Always ends the day before year N starts, so the two years are contiguous.
            DateTime dateFin = dateDebutExerciceN.AddDays(-1);
            string codeAlpha = CalculerCodeAlphaExercice(dateDebut, dateFin);
            int code = CalculerCodeInterneExerciceAnterieur(codeExerciceN);

            return InitialiserExerciceAnterieur(dossierId, dateDebut, dateFin, codeAlpha, code);
        }

        /// <summary>
        /// Initialiser l'exercice antérieur.
        /// </summary>
        /// <param name="dossierId">Identifant du dossier concerné</param>
        /// <param name="dateDebut">Date de début de l'exercice antérieur à créer</param>
        /// <param name="dateFin">Date de fin de l'exercice antérieur à créer</param>
        /// <param name="codeAlpha">Code de l'exercice antérieur à créer</param>
        /// <param name="codeExercice">Code logique de l'exercice antérieur à créer</param>
        /// <returns></returns>
        public static Exercice InitialiserExerciceAnterieur(Guid dossierId, DateTime dateDebut, DateTime dateFin, string codeAlpha, int codeExercice)
        {
            // The earlier year itself is open, but its contract, loan, fixed-asset and stock
            // states are closed.
            Exercice exercice = InitialiserChampsCommunsExercice(dossierId, codeAlpha, codeExercice);
            exercice.DtDeb = dateDebut;
            exercice.DtFin = dateFin;
            exercice.EtatContratId = EtatExercice.Clos;
            exercice.EtatEmpruntId = EtatExercice.Clos;
            exercice.EtatExerciceId = EtatExercice.Ouvert;
            exercice.EtatStockId = EtatExercice.Clos;
            exercice.EtatImmoId = EtatExercice.Clos;
            return exercice;
        }

        /// <summary>
        /// Initialiser l'exercice antérieur en statut Clos/Archivé.
        /// </summary>
        /// <param name="dossierId">Identifant du dossier concerné</param>
        /// <param name="dateDebut">Date de début de l'exercice</param>
        /// <param name="dateFin">Date de fin de l'exercice</param>
        /// <param name="codeAlpha">Code de l'exercice</param>
        /// <param name="codeExercice">Code logique de l'exercice</param>
        /// <param name="listeExercice">Liste des exercices du dossier pour navigation</param>
        /// <returns>Exercice</returns>
        /// <remarks>Le code alpha peut être calculé auquel cas on envoie un code alpha vide.</remarks>
        public static Exercice InitialiserExerciceAnterieurClosArchive(Guid dossierId, DateTime dateDebut, DateTime dateFin, string codeAlpha, int codeExercice, List<Exercice> listeExercice)
        {
            // An archived earlier year has every state archived. Its transfer number is null here,
            // where other new years start at 0.
            var exercice = new Exercice
            {
                Code = codeExercice,
                DernierNoTransfert = null,
                DossierId = dossierId,
                DtDeb = dateDebut,
                DtFin = dateFin,
                EstClosProvisoire = false,
                EstSvgArchive = true,
                EtatContratId = EtatExercice.SvgArchive,
                EtatImmoId = EtatExercice.SvgArchive,
                EtatEmpruntId = EtatExercice.SvgArchive,
                EtatExerciceId = EtatExercice.SvgArchive,
                EtatStockId = EtatExercice.SvgArchive,
                Id = Guid.NewGuid()
            };

            // An empty or null code alpha means it is computed from the dates and made unique
            // against listeExercice.
            if (string.IsNullOrEmpty(codeAlpha))
            {
                exercice.CodeAlpha = CalculerCodeAlphaExerciceUnique(exercice, listeExercice);
            }
            else
            {
                exercice.CodeAlpha = codeAlpha;
            }

            return exercice;
        }
        #endregion

        #region Modifier dates exercice

        /// <summary>
        /// Vérifie si les deux dates de l'exercice ont été modifiées.
        /// </summary>
        /// <param name="exerciceSansModification">Exercice avant modification.</param>
        /// <param name="exerciceAvecModification">Exercice après modification.</param>
        /// <returns>True, si la date début et la date fin ont été modifiées.</returns>
        public static bool SontDeuxDatesModifiees(Exercice exerciceSansModification,
            Exercice exerciceAvecModification)
        {
            return EstDateDebutModifiee(exerciceSansModification, exerciceAvecModification) &&
                   EstDateFinModifiee(exerciceSansModification, exerciceAvecModification);
        }

        /// <summary>
        /// Vérifie si au moins une des deux dates de l'exercice a été modifiée.
        /// </summary>
        /// <param name="exerciceSansModification">Exercice avant modification.</param>
        /// <param name="exerciceAvecModification">Exercice après modification.</param>
        /// <returns>True, si une des dates a été modifiées.</returns>
        public static bool EstDateModifiee(Exercice exerciceSansModification,
            Exercice exerciceAvecModification)
        {
            return EstDateDebutModifiee(exerciceSansModification, exerciceAvecModification) ||
                   EstDateFinModifiee(exerciceSansModification, exerciceAvecModification);
        }

        /// <summary>
        /// Vérifie si la date de début de l'exercice a été modifiée.
        /// </summary>
        /// <param name="exerciceSansModification">Exercice avant modification.</param>
        /// <param name="exerciceAvecModification">Exercice après modification.</param>
        /// <returns>True, si la date de début a été modifiées, sinon false.</returns>
        public static bool EstDateDebutModifiee(Exercice exerciceSansModification,
            Exercice exerciceAvecModification)
        {
            return !exerciceSansModification.DtDeb.IsEqualTo(exerciceAvecModification.DtDeb, DateComparisonType.DateOnly);
        }

        /// <summary>
        /// Vérifie si la date de fin de l'exercice a été modifiée.
        /// </summary>
        /// <param name="exerciceSansModification">Exercice avant modification.</param>
        /// <param name="exerciceAvecModification">Exercice après modification.</param>
        /// <returns>True, si la date de fin a été modifiées, sinon false.</returns>
        public static bool EstDateFinModifiee(Exercice exerciceSansModification,
            Exercice exerciceAvecModification)
        {
            return !exerciceSansModification.DtFin.IsEqualTo(exerciceAvecModification.DtFin, DateComparisonType.DateOnly);
        }

        /// <summary>
        /// Vérifie si l'exercice a été réduit.
        /// </summary>
        /// <param name="exerciceSansModification">Exercice avant modification.</param>
        /// <param name="exerciceAvecModification">Exercice après modification.</param>
        /// <returns>True, si la date de début a augmenté ou celle de fin a diminué</returns>
        public static bool EstExerciceReduit(Exercice exerciceSansModification,
            Exercice exerciceAvecModification)
        {
            return exerciceSansModification.DtDeb.IsLessThan(exerciceAvecModification.DtDeb, DateComparisonType.DateOnly) ||
                exerciceSansModification.DtFin.IsGreaterThan(exerciceAvecModification.DtFin, DateComparisonType.DateOnly);
        }

        /// <summary>
        /// Vérifie si la date de début de l'exercice peut être modifiée.
        /// </summary>
        /// <param name="exercice">Exercice à modifier</param>
        /// <param name="listeExercice">La liste des exercices</param>
        /// <returns>True, si la date de début peut être modifiée</returns>
        public static bool EstDateDebutExerciceModifiable(Exercice exercice, List<Exercice> listeExercice)
        {
            // The start date can only change when no year ends the day before this one starts.
            return ObtenirExercicePrecedent(listeExercice, exercice.Id) == null;
        }

        /// <summary>
        /// Vérifie si on peut modifier les dates d'un exercice
        /// </summary>
        /// <param name="exerciceModifie">Exercice à modifier</param>
        /// <param name="modeFonctionnement">Le mode de fonctionnement</param>
        /// <param name="estModeFAH">est en mode FAH</param>
        /// <returns></returns>
        public static TypeInterdictionModifDateExo EstPossibleModifierDatesExercice(
            Exercice exerciceModifie,
            ModeFonctionnementApplication modeFonctionnement,
            bool estModeFAH)
        {
            TypeInterdictionModifDateExo typeExo;
            // The checks run in order and the first one that applies decides the result. So a year
            // that is not open is reported as such even if other blocks also apply.
            if (exerciceModifie.EtatExerciceId != EtatExercice.Ouvert)
            {
                typeExo = TypeInterdictionModifDateExo.ExerciceClos;
            }
            else if ((exerciceModifie.EtatContratId != EtatExercice.Ouvert && EmpruntRules.EstEmpruntContratAccessible(modeFonctionnement, estModeFAH))
                || (exerciceModifie.EtatEmpruntId != EtatExercice.Ouvert && EmpruntRules.EstEmpruntContratAccessible(modeFonctionnement, estModeFAH))
                || (exerciceModifie.EtatImmoId != EtatExercice.Ouvert && ImmobilisationRules.EstImmoAccessible(modeFonctionnement, estModeFAH))
                || (exerciceModifie.EtatStockId != EtatExercice.Ouvert && StockRules.EstStockAccessible(modeFonctionnement, estModeFAH)))
            {
                typeExo = TypeInterdictionModifDateExo.ModuleClos;
            }
            else if (exerciceModifie.EstClosProvisoire)
            {
                typeExo = TypeInterdictionModifDateExo.ClotureProvisoire;
            }
            else
            {
                typeExo = TypeInterdictionModifDateExo.Aucun;
            }

            return typeExo;
        }

        /// <summary>
        /// Permet de cloner un exercice clos/archivé
        /// </summary>
        /// <param name="exerciceSansModification">Exercice à cloner</param>
        /// <param name="nouvelleDateDebut">Nouvelle date de début du clone</param>
        /// <param name="nouvelleDateFin">Nouvelle date de fin du clone</param>
        /// <param name="nouveauCodeAlpha">Nouveau code alpha du clone</param>
        /// <returns>Le clone de l'exercice</returns>
        public static Exercice ObtenirCloneExerciceAvecModification(Exercice exerciceSansModification, DateTime nouvelleDateDebut, DateTime nouvelleDateFin, string nouveauCodeAlpha)
        {
            // Only the code, dates, code alpha, state, Id and file are copied. The other states
            // and flags stay at their default values.
            return new Exercice
            {
                Code = exerciceSansModification.Code,
                CodeAlpha = nouveauCodeAlpha,
                DtDeb = nouvelleDateDebut,
                DtFin = nouvelleDateFin,
                EtatExerciceId = exerciceSansModification.EtatExerciceId,
                Id = exerciceSansModification.Id,
                DossierId = exerciceSansModification.DossierId
            };
        }

        /// <summary>
        /// Vérifie si un exercice modifié est valide
        /// </summary>
        /// <param name="exerciceSansModification">Exercice avant modification</param>
        /// <param name="exerciceAvecModification">Exercice après modification</param>
        /// <param name="listeExercice">Liste des exercices</param>
        /// <returns>BusinessResult</returns>
        public static BusinessResult EstExerciceModifieValide(
            Exercice exerciceSansModification,
            Exercice exerciceAvecModification,
            List<Exercice> listeExercice)
        {
            BusinessResult result = new BusinessResult();

            // Si date début et date fin modifiées alors qu'il y a plusieurs exercices
            if (SontDeuxDatesModifiees(exerciceSansModification, exerciceAvecModification) && listeExercice.Count > 1)
            {
                result.AddError(() => exerciceAvecModification.DtFin, COBusinessErrorKinds.DonneeObligatoire, "ComptaGenerale.Periodes.Exercices.Erreurs.ModificationSimultaneeDatesImpossible");
            }

            // Si exercice antérieur existe, il est impossible de modifier la date de début.
            var exercicePrecedent = ObtenirExercicePrecedent(listeExercice, exerciceSansModification.Id);
            if (EstDateDebutModifiee(exerciceSansModification, exerciceAvecModification) && exercicePrecedent != null)
            {
                result.AddError(COBusinessErrorKinds.DonneeIncorrecte, "ComptaGenerale.Periodes.Exercices.Erreurs.ModificationDateDebutExoAnterieurExiste");
            }

            // Pas de test d'intersection car plus de recouvrement possible
            if (result.IsSuccess)
            {
                // Vérifier que la date de fin est antérieure à celle de l'exercice suivant si modifiée
                Exercice exerciceSuivant = ObtenirExerciceSuivant(listeExercice, exerciceSansModification.Id);
                // The new end date must stay strictly before the next year's end date, so the next
                // year keeps at least one day.
                if ((EstDateFinModifiee(exerciceSansModification, exerciceAvecModification))
                    && (exerciceSuivant != null)
                    && exerciceAvecModification.DtFin.IsGreaterThanOrEqualTo(exerciceSuivant.DtFin, DateComparisonType.DateOnly))
                {
                    result.AddError(() => exerciceAvecModification.DtFin, COBusinessErrorKinds.DonneeObligatoire,
                        "ComptaGenerale.Periodes.Exercices.Erreurs.ModificationDateFinPosterieureDateFinExerciceSuivant");
                }
            }

            // Test sur du format du nouvel exercice seulement si aucun autre test précedent n'a retourner d'erreurs 
            if (result.IsSuccess)
            {
                // The code alpha check compares against the whole list. The changed year keeps its
                // Code, so it does not collide with its own old entry.
                result.Merge(EstExerciceValide(exerciceAvecModification, listeExercice));
            }

            return result;
        }

        /// <summary>
        /// Obtenir les bornes de la période de transition suite à une modification des dates d'un exercice
        /// </summary>
        /// <param name="exerciceSansModification">Exercice sans modification</param>
        /// <param name="exerciceModifie">Exercice à modifier</param>
        /// <param name="dateDebutPeriodeTransition">La date de début de la période de transition</param>
        /// <param name="dateFinPeriodeTransition">La date de fin de la période de transition</param>
        public static void ObtenirDatePeriodeTransition(Exercice exerciceSansModification, Exercice exerciceModifie, out DateTime dateDebutPeriodeTransition, out DateTime dateFinPeriodeTransition)
        {
            // MinValue in both outputs means no date changed. When both dates changed, only the
            // start side is used.
            dateDebutPeriodeTransition = DateTime.MinValue;
            dateFinPeriodeTransition = DateTime.MinValue;

            if (EstDateModifiee(exerciceSansModification, exerciceModifie))
            {
                if (EstDateDebutModifiee(exerciceSansModification, exerciceModifie))
                {
                    // When the start date changes, a reduction means the start moved later, and
                    // the transition period covers the days that were given up. Example: 01/01 to
                    // 01/03 gives 01/01 to 28/02 (29/02 in a leap year).
                    if (EstExerciceReduit(exerciceSansModification, exerciceModifie))
                    {
                        dateDebutPeriodeTransition = exerciceSansModification.DtDeb;
                        dateFinPeriodeTransition = exerciceModifie.DtDeb.AddDays(-1);
                    }
                    else
                    {
                        // When the year is extended backwards, the transition period covers the
                        // new days before the old start.
                        dateDebutPeriodeTransition = exerciceModifie.DtDeb;
                        dateFinPeriodeTransition = exerciceSansModification.DtDeb.AddDays(-1);
                    }
                }
                else if (EstDateFinModifiee(exerciceSansModification, exerciceModifie))
                {
                    if (EstExerciceReduit(exerciceSansModification, exerciceModifie))
                    {
                        // The end date moved earlier: the days cut off the end form the transition
                        // period.
                        dateDebutPeriodeTransition = exerciceModifie.DtFin.AddDays(1);
                        dateFinPeriodeTransition = exerciceSansModification.DtFin;
                    }
                    else
                    {
                        // The end date moved later: the transition period runs from the day after
                        // the old end to the new end.
                        dateDebutPeriodeTransition = exerciceSansModification.DtFin.AddDays(1);
                        dateFinPeriodeTransition = exerciceModifie.DtFin;
                    }
                }
            }
        }

        /// <summary>
        /// Effectuer la mise à jour de la date de début de l'exercice modifié
        /// </summary>
        /// <param name="exerciceModifie">Exercice à modifier</param>
        /// <param name="nouvelleDateDebut">Nouvelle date de début de l'exercice</param>
        public static void MettreAJourDateDebut(Exercice exerciceModifie, DateTime nouvelleDateDebut)
        {
            exerciceModifie.DtDeb = nouvelleDateDebut;
        }

        /// <summary>
        /// Effectuer la mise à jour la date de fin de l'exercice modifié
        /// </summary>
        /// <param name="exerciceSansModification">Exercice sans modification des dates</param>
        /// <param name="periodeExerciceModifie">Période de l'exercice à modifier</param>
        /// <param name="situationHarmonisationExerciceModifie">Situation d'harmonisation de l'exercice à modifier</param>
        /// <param name="exerciceSuivant">Exercice suivant à modifier</param>
        /// <param name="nouvelleDateFin">Nouvelle date de fin de l'exercice</param>
        public static void MettreAJourDateFin(Exercice exerciceSansModification, Lanlavik.Compta.ComptaGenerale.Periodes.Periode periodeExerciceModifie, Lanlavik.Compta.ComptaGenerale.Periodes.Periode situationHarmonisationExerciceModifie, Exercice exerciceSuivant, DateTime nouvelleDateFin)
        {
            // The year, its period and its harmonisation situation all take the same end date, and
            // the FonctionnelIds are rebuilt from it so they stay tied to that date.
            exerciceSansModification.DtFin = nouvelleDateFin;
            periodeExerciceModifie.DtFin = nouvelleDateFin;
            periodeExerciceModifie.FonctionnelId = ObtenirFonctionnelIdPeriode(nouvelleDateFin);
            if (situationHarmonisationExerciceModifie != null)
            {
                situationHarmonisationExerciceModifie.DtFin = nouvelleDateFin;
                situationHarmonisationExerciceModifie.FonctionnelId = SituationRules.ObtenirFonctionnelIdSituationHarmonisation(nouvelleDateFin);
            }

            // Must run after DtFin is updated, because the next year's start is computed from it.
            MettreAJourExerciceSuivant(exerciceSansModification, exerciceSuivant);
        }

        /// <summary>
        /// Effectuer la mise à jour du code alpha de l'exercice modifié
        /// </summary>
        /// <param name="exerciceModifie">Exercice à modifier</param>
        /// <param name="periodeExerciceModifie">Période de l'exercice à modifier</param>
        /// <param name="nouveauCodeAlpha">Nouveau code alpha de l'exercice</param>
        public static void MettreAJourCodeAlpha(Exercice exerciceModifie, Lanlavik.Compta.ComptaGenerale.Periodes.Periode periodeExerciceModifie, string nouveauCodeAlpha)
        {
            exerciceModifie.CodeAlpha = nouveauCodeAlpha;
            periodeExerciceModifie.Libelle = ObtenirLibellePeriodeExercice(nouveauCodeAlpha);
        }

        /// <summary>
        /// Effectuer la mise à jour des dates de l'exercice suivant
        /// </summary>
        /// <param name="exerciceModifie">Eexercice modifié</param>
        /// <param name="exerciceSuivant">Exercice suivant de l'exercice à modifier</param>
        public static void MettreAJourExerciceSuivant(Exercice exerciceModifie, Exercice exerciceSuivant)
        {
            if (exerciceSuivant != null)
            {
                // Keeps the years contiguous: the next year starts the day after this one ends.
                exerciceSuivant.DtDeb = exerciceModifie.DtFin.AddDays(1);
            }
        }
        #endregion

        /// <summary>
        /// Obtenir le sens des exercices dont le premier est le départ de déplacement et le dernier en est le cible
        /// </summary>
        /// <param name="exerciceSansModification">Exercice sans modification</param>
        /// <param name="exerciceAvecModification">Exercice à modifier</param>
        /// <param name="exerciceSuivant">Exercice suivant de l'exercice à modifier</param>
        /// <param name="exerciceSourceDeplacementId">L'identifiant de l'exercice source de déplacement</param>
        /// <param name="exerciceCibleDeplacementId">L'identifiant de l'exercice cible de déplacement</param>
        public static void ObtenirSensDeplacementEcritures(Exercice exerciceSansModification, Exercice exerciceAvecModification, Exercice exerciceSuivant, out Guid? exerciceSourceDeplacementId, out Guid? exerciceCibleDeplacementId)
        {
            exerciceSourceDeplacementId = null;
            exerciceCibleDeplacementId = null;

            // When the end date moves later, entries move from the next year into this one.
            // Otherwise they move from this year into the next one. A side is null when there is
            // no next year.
            if (exerciceAvecModification.DtFin.IsGreaterThan(exerciceSansModification.DtFin, DateComparisonType.DateOnly))
            {
                if (exerciceSuivant != null)
                {
                    exerciceSourceDeplacementId = exerciceSuivant.Id;
                }

                exerciceCibleDeplacementId = exerciceAvecModification.Id;
            }
            else
            {
                exerciceSourceDeplacementId = exerciceAvecModification.Id;

                if (exerciceSuivant != null)
                {
                    exerciceCibleDeplacementId = exerciceSuivant.Id;
                }
            }
        }

        /// <summary>
        /// Ajouter des messages après la modification d'un exercice pour immobilisation web
        /// </summary>
        /// <param name="businessResult">Les résultats des avertissements</param>
        /// <param name="exerciceSansModification">Exercice sans modification</param>
        /// <param name="exerciceAvecModification">Exercice à modifier</param>
        /// <param name="listeExercice">Liste des exercices</param>
        public static void AjouterMessagesPourImmobilisationWeb(BusinessResult businessResult, Exercice exerciceSansModification, Exercice exerciceAvecModification, List<Exercice> listeExercice)
        {
            businessResult.AddWarning(COBusinessErrorKinds.DonneeIncorrecte,
                "ComptaGenerale.Periodes.Exercices.Avertissements.MsgImmoWebRecalculPlanAmortissements");


            string dateDebAvantModif;
            string dateDebAvantDatesModif;
            string dateFinAvantModif;
            string dateFinAvantDatesModif;

            //Dans le cas du premier exercice du dossier
            if (ObtenirPremierExercice(listeExercice).Id.IsEqual(exerciceAvecModification.Id) &&
                exerciceAvecModification.DtDeb.IsGreaterThan(exerciceSansModification.DtDeb, DateComparisonType.DateOnly))
            {
                dateDebAvantModif = exerciceSansModification.DtDeb.ToShortDateString();
                dateDebAvantDatesModif = exerciceAvecModification.DtDeb.AddDays(-1).ToShortDateString();

                businessResult.AddWarning(COBusinessErrorKinds.DonneeIncorrecte,
                    "ComptaGenerale.Periodes.Exercices.Avertissements.MsgImmoWebModifDateDebutPremierExercice",
                    dateDebAvantModif, dateDebAvantDatesModif, exerciceAvecModification.DtDeb.ToShortDateString());

                businessResult.AddWarning(COBusinessErrorKinds.DonneeIncorrecte,
                    "ComptaGenerale.Periodes.Exercices.Avertissements.MsgImmoWebModifDateCession",
                    dateDebAvantModif, dateDebAvantDatesModif);
            }

            //Dans le cas du dernier exercice du dossier
            if (ObtenirDernierExercice(listeExercice).Id.IsEqual(exerciceAvecModification.Id) &&
                exerciceAvecModification.DtFin.IsLessThan(exerciceSansModification.DtFin, DateComparisonType.DateOnly))
            {
                dateFinAvantModif = exerciceAvecModification.DtFin.AddDays(1).ToShortDateString();
                dateFinAvantDatesModif = exerciceSansModification.DtFin.ToShortDateString();

                businessResult.AddWarning(COBusinessErrorKinds.DonneeIncorrecte,
                    "ComptaGenerale.Periodes.Exercices.Avertissements.MsgImmoWebModifDateFinDernierExercice",
                    dateFinAvantModif, dateFinAvantDatesModif);

                businessResult.AddWarning(COBusinessErrorKinds.DonneeIncorrecte,
                    "ComptaGenerale.Periodes.Exercices.Avertissements.MsgImmoWebModifDateCession",
                    dateFinAvantModif, dateFinAvantDatesModif);
            }
        }

        /// <summary>
        /// Vérifie si l'on peut supprimer le dernier exercice
        /// </summary>
        /// <param name="dernierExercice"> Le dernier exercice à supprimer</param>
        /// <param name="listeExercice"> La liste des exercices du dossier</param>
        /// <returns>BusinessResult</returns>
        public static BusinessResult EstPossibleSupprimerDernierExercice(Exercice dernierExercice, List<Exercice> listeExercice)
        {
            var result = new BusinessResult();

            //Le dernier exercice à la suppression doit avoir des etats ouvert et doit être le dernier du dossier.
            if (listeExercice == null || !dernierExercice.Id.IsEqual(ObtenirDernierExercice(listeExercice).Id) ||
                dernierExercice.EtatExerciceId != EtatExercice.Ouvert
                || dernierExercice.EtatContratId != EtatExercice.Ouvert
                || dernierExercice.EtatEmpruntId != EtatExercice.Ouvert
                || dernierExercice.EtatImmoId != EtatExercice.Ouvert
                || dernierExercice.EtatStockId != EtatExercice.Ouvert)
            {
                result.AddError(COBusinessErrorKinds.DonneeIncorrecte, "ComptaGenerale.Periodes.Exercices.Erreurs.SuppressionExerciceDernierExerciceActif");
            }

            //Vérifie si l'exercice précédent est un exercice clos provisoire
            var exercicePrecedent = ObtenirExercicePrecedent(listeExercice, dernierExercice.Id);
            if (result.IsSuccess && exercicePrecedent != null && exercicePrecedent.EstClosProvisoire)
            {
                result.AddError(COBusinessErrorKinds.DonneeIncorrecte, "ComptaGenerale.Periodes.Exercices.Erreurs.SuppressionExerciceClotureProvisoire");
            }

            // Il doit exister au moins 2 exercices pour qu'un exercice ouvert soit supprimé
            if (result.IsSuccess)
            {
                // At least two open years are needed, so the file is never left without an open
                // year.
                if (listeExercice.Count(item => item.EtatExerciceId == EtatExercice.Ouvert) < 2)
                {
                    result.AddError(COBusinessErrorKinds.DonneeIncorrecte, "ComptaGenerale.Periodes.Exercices.Erreurs.SuppressionExerciceDeuxExerciceActif");
                }
            }

            return result;
        }

        /// <summary>
        /// Est ce que l'exercice est dans l'état supprimé
        /// </summary>
        /// <param name="exercice"></param>
        /// <returns></returns>
        public static bool EstExerciceSupprime(Exercice exercice)
        {
            return exercice != null && exercice.EtatExerciceId == EtatExercice.Supprime;
        }

        /// <summary>
        /// Vérifie que le nombre de dossier normal ne depasse pas le maximum
        /// </summary>
        /// <param name="nombreDossier"></param>
        /// <param name="nombreMaxDossier"></param>
        /// <returns></returns>
        public static BusinessResult ControlerNombreDossierMaxSuppressionExercice(int nombreDossier, int nombreMaxDossier)
        {
            var result = new BusinessResult();
            //Si le nombre de dossier normal est supérieurs au nombre de dossier autorisé
            if (nombreDossier > nombreMaxDossier)
            {
                result.AddError(COBusinessErrorKinds.DonneeIncorrecte, "ComptaGenerale.Periodes.Exercices.Erreurs.MaxDossiersSuppressionExercie");
            }

            return result;
        }

        /// <summary>
        /// Vérifie si l'exercice peut être supprimé
        /// </summary>
        /// <param name="exercice">Exercice à supprimer</param>
        /// <param name="fournisseur"></param>
        /// <returns>BusinessResult</returns>
        public static BusinessResult EstExerciceClosSupprimable(Exercice exercice, IFournisseurDonneesSuppressionExercice fournisseur)
        {
            var result = new BusinessResult();
            if (!EstExerciceClos(exercice))
            {
                result.AddError(COBusinessErrorKinds.SuppressionImpossible, "ComptaGenerale.Periodes.Exercices.Erreurs.SuppressionExerciceNonCLos");
                return result;
            }

            // The closed year must have ended more than _nbAnneesAConserver (10) years ago.
            result.Merge(EstExerciceClosDepuisPlusDeXAnnees(exercice, _nbAnneesAConserver));
            if (!result.IsSuccess)
            {
                return result;
            }

            var resultatDernierExercice = fournisseur.ChargerDernierExerciceClos(exercice.DossierId);
            result.Merge(resultatDernierExercice);
            // Only the most recently closed year can be deleted. A failed load or a null value
            // also blocks the deletion.
            if (!resultatDernierExercice.IsSuccessAndNotNull || !exercice.Id.IsEqual(resultatDernierExercice.Value.Id))
            {
                result.AddError(COBusinessErrorKinds.SuppressionImpossible, "ComptaGenerale.Periodes.Exercices.Erreurs.SuppressionDernierExerciceClos");
            }

            return result;
        }

        /// <summary>
        /// Obtenir la date limite de suppression (date limite = maxDateTime si suppression impossible)
        /// </summary>
        /// <returns></returns>
        public static DateTime ObtenirDateLimiteSuppressionExerciceClos(DateTime dateReference)
        {
            DateTime dateLimite = DateTime.MaxValue;
            // Guards AddYears against going below DateTime.MinValue. Dates too close to MinValue
            // get MaxValue, which means deletion is impossible.
            if (dateReference.IsGreaterThan(DateTime.MinValue.AddYears(_nbAnneesAConserver), DateComparisonType.DateOnly))
            {
                // The 10 here is written directly and is not tied to _nbAnneesAConserver, so both
                // must be changed together.
                dateLimite = dateReference.AddYears(-10);
            }

            return dateLimite;
        }

        /// <summary>
        /// Donner tous les types de report de valeur.
        /// </summary>
        /// <returns></returns>
        public static TypeReportValeur DonnerTousTypeReportValeur()
        {
            return TypeReportValeur.Parametrage | TypeReportValeur.ValeursQtesAnalytiqueReportN1 | TypeReportValeur.RepartitionActiviteReportN1 | TypeReportValeur.DicoExtraComptable | TypeReportValeur.Stocks;
        }

        /// <summary>
        /// Trier Une liste d'exercice par ordre decroissant de date Debut
        /// </summary>
        /// <param name="listeExercice"></param>
        /// <returns></returns>
        public static List<Exercice> TrierListeExerciceDecroissante(List<Exercice> listeExercice)
        {
            return listeExercice.OrderByDescending(exercice => exercice.DtDeb).ToList();
        }

        /// <summary>
        /// Liste des exercices possibles de créations du plan comptable
        /// </summary>
        /// <param name="exerciceCreationId"></param>
        /// <param name="listeExerciceActif"></param>
        /// <returns></returns>
        public static IEnumerable<Guid> ListerExercicesCreationPlanComptable(Guid exerciceCreationId, IEnumerable<Exercice> listeExerciceActif)
        {
            IEnumerable<Guid> listeExerciceId = null;
            if (!listeExerciceActif.IsNullOrEmpty())
            {
                listeExerciceId = listeExerciceActif.Select(exo => exo.Id);
            }

            return ExerciceRules.ListerExercicesCreationPlanComptable(exerciceCreationId, listeExerciceId);
        }

        /// <summary>
        /// Liste des exercices possible de création du plan comptable
        /// </summary>
        /// <param name="exerciceCreationId"></param>
        /// <param name="listeExerciceIdActif"></param>
        /// <returns></returns>
        public static IEnumerable<Guid> ListerExercicesCreationPlanComptable(Guid exerciceCreationId, IEnumerable<Guid> listeExerciceIdActif)
        {
            List<Guid> exercicesCompte = new List<Guid>();
            // When the year of creation is one of the active years, all active years are returned.
            // Otherwise only the year of creation is returned. A null or empty active list also
            // gives only the year of creation.
            if (!listeExerciceIdActif.IsNullOrEmpty() && listeExerciceIdActif.Contains(exerciceCreationId))
            {
                exercicesCompte.AddRange(listeExerciceIdActif);
            }
            else
            {
                exercicesCompte.Add(exerciceCreationId);
            }

            return exercicesCompte;
        }

        /// <summary>
        /// Verifie si c'est un deplacement d'un exercice N vers un exercice N+1
        /// </summary>
        /// <param name="exerciceCibleDeplacementId"></param>
        /// <param name="exerciceSuivantId"></param>
        /// <returns></returns>
        public static bool EstDeplacementNVersNPlus1(Guid exerciceCibleDeplacementId, Guid exerciceSuivantId)
        {
            return exerciceCibleDeplacementId.IsEqual(exerciceSuivantId);
        }

        #region Méthodes Liées aux Ecrans

        /// <summary>
        /// Permet de tester l'état d'un exercice avec le fitre souhaité.
        /// </summary>
        /// <param name="etatExercice">Etat Exercice</param>
        /// <param name="filtreEtatExercice">Filtre Etat Exercice</param>
        /// <param name="estClosProvisoire">Test si l'on est en clos provisoire</param>
        /// <returns>Vrai si la condition est rempli</returns>
        public static bool ComparerEtatExoFiltreEtatExo(EtatExercice etatExercice, FiltreEtatExercice? filtreEtatExercice, bool estClosProvisoire)
        {
            // With no filter, every state matches.
            if (filtreEtatExercice != null)
            {
                // The conditions are ORed together, so a year matches when any one of them holds.
                // The ClosEtProvisoire filter looks only at the flag, not at the state.
                if ((etatExercice == EtatExercice.Ouvert && filtreEtatExercice == FiltreEtatExercice.Ouvert)
                    || (etatExercice == EtatExercice.Clos && filtreEtatExercice == FiltreEtatExercice.Clos)
                    || (estClosProvisoire && filtreEtatExercice == FiltreEtatExercice.ClosEtProvisoire)
                    || (etatExercice != EtatExercice.SvgArchive && filtreEtatExercice == FiltreEtatExercice.NonArchive)
                    || (etatExercice == EtatExercice.Clos && etatExercice != EtatExercice.SvgArchive && filtreEtatExercice == FiltreEtatExercice.ClosNonArchive)
                    || (etatExercice == EtatExercice.SvgArchive && filtreEtatExercice == FiltreEtatExercice.Archive))
                {
                    return true;
                }
            }
            else
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Vérifie si l'exercice est bien clos depuis plus de X années
        /// </summary>
        /// <param name="exercice">L'exercice à analyser</param>
        /// <param name="nbAnnee">Le nombre d'année à vérifier</param>
        /// <returns>Renvoit le nombre d'année entré si il y a erreur</returns>
        public static BusinessResult EstExerciceClosDepuisPlusDeXAnnees(Exercice exercice, int nbAnnee)
        {
            var result = new BusinessResult();
            // The year must end strictly before today minus nbAnnee years, using the local clock.
            // Example: with 10 years and today being 15/03/2024, an end date of 15/03/2014 or
            // later is refused.
            if (exercice.DtFin.IsGreaterThanOrEqualTo(DateTime.Now.AddYears(-nbAnnee), DateComparisonType.DateOnly))
            {
                result.AddError(COBusinessErrorKinds.SuppressionImpossible, "ComptaGenerale.Periodes.Exercices.Erreurs.SuppressionExerciceClosPlusDeXAns", nbAnnee);
            }

            return result;
        }

        /// <summary>
        /// Valider l'association id mouvement - id exercice
        /// </summary>
        /// <param name="associationMouvementIdExerciceIdListe"></param>
        /// <param name="mouvementIdListe"></param>
        /// <returns></returns>
        public static BusinessResult ValiderAssociationMouvementIdExerciceIdListe(Dictionary<Guid, Guid> associationMouvementIdExerciceIdListe, List<Guid> mouvementIdListe)
        {
            BusinessResult businessResult = new BusinessResult();
            // The counts must be equal and every movement must have an entry, so the dictionary
            // holds exactly the listed movements and nothing more.
            if (associationMouvementIdExerciceIdListe.Count != mouvementIdListe.Count
                || mouvementIdListe.Any(mouvementId => !associationMouvementIdExerciceIdListe.ContainsKey(mouvementId)))
            {
                businessResult.AddError(
                    COBusinessErrorKinds.DonneeIntrouvable,
                    "ComptaGenerale.Periodes.Exercices.Erreurs.ExerciceNonTrouve");
            }

            return businessResult;
        }

        #endregion
    }
}
