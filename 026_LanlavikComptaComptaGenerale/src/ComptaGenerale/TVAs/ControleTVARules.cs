using System;
using System.Collections.Generic;
using System.Linq;
using Lanlavik.Compta.ComptaGenerale.Administrations.TVAs;
using Lanlavik.Compta.ComptaGenerale.Administrations.TVAs.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs
{
    /// <summary>
    /// Classe de règles métiers pour le contrôle de TVA
    /// </summary>
    public static class ControleTVARules
    {
        /// <summary>
        /// Indique si une ligne de résultat de type rubrique doit être traitée.
        /// Le résultat dont on vérifie la ligne doit être de la collection CtrlTVAResultat.Rubriques.
        /// </summary>
        /// <param name="estAfficheeTVAEncaissement">Est-ce que la rubrique est affichée?</param>
        /// <param name="listeDeclarationTVAPeriode">Liste des déclarations de TVA.</param>
        /// <returns>True si la rubrique doit être traitée, False sinon.</returns>
        public static bool EstRubriqueCtrlTVAATraiter(bool estAfficheeTVAEncaissement, List<DeclarationTVA> listeDeclarationTVAPeriode)
        {
            // Only a heading shown for cash-basis VAT depends on the returns: at least one of the
            // period's returns must be computed on a cash basis, and an empty list gives false.
            if (estAfficheeTVAEncaissement)
            {
                return listeDeclarationTVAPeriode.Where(d => d.EstCalculEncais == true).Any();
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// Afin d'obtenir le taux recherché d'un mouvement CtrlTVAMouvement, les trois valeurs suivantes doivent être passées en paramètre :
        /// - Code TVA
        /// - Taux TVA
        /// - Est TVA 0
        /// -- "A" si code TVA vide
        /// -- "B" si code TVA non vide et est TVA 0
        /// -- "C" si code TVA non vide et est TVA 0 faux et taux TVA
        /// </summary>
        /// <param name="codeTVA">Le code TVA.</param>
        /// <param name="tauxTVA">Le taux TVA.</param>
        /// <param name="estExcluDeclarationTVA">Est exclu de la déclaration TVA.</param>
        /// <param name="estTVA0">Est TVA 0.</param>
        /// <returns>Le taux recherché.</returns>
        public static CtrlTVATaux ObtenirTauxCtrlTVAMouvement(string codeTVA, decimal? tauxTVA, bool? estExcluDeclarationTVA, bool? estTVA0, List<CtrlTVATaux> listeCtrlTVATaux)
        {
            // A blank or whitespace code always maps to the no-VAT rate, before the zero-VAT flag
            // or the rate are read.
            if (string.IsNullOrWhiteSpace(codeTVA))
            {
                // SingleOrDefault throws if the list holds more than one rate of a type; it
                // returns null when there is none.
                return listeCtrlTVATaux.Where(t => t.CtrlTVATypeTaux == Administrations.TVAs.Enumerations.CtrlTVATypeTaux.SansTVA).SingleOrDefault();
            }
            else if (estTVA0 != null && estTVA0.Value)
            {
                return listeCtrlTVATaux.Where(t => t.CtrlTVATypeTaux == Administrations.TVAs.Enumerations.CtrlTVATypeTaux.TVA0).SingleOrDefault();
            }
            else
            {
                CtrlTVATaux ctrlTVATaux = null;

                if (tauxTVA != null)
                {
                    // Exact decimal equality is needed, so a standard rate with a different value
                    // falls through to the zero-or-other rate.
                    ctrlTVATaux = listeCtrlTVATaux.Where(t => t.CtrlTVATypeTaux == Administrations.TVAs.Enumerations.CtrlTVATypeTaux.TauxStandard && t.ValeurTaux != null && t.ValeurTaux == tauxTVA).SingleOrDefault();
                }

                // Reached for a null rate as well as an unmatched one.
                if (ctrlTVATaux == null)
                {
                    ctrlTVATaux = listeCtrlTVATaux.Where(t => t.CtrlTVATypeTaux == Administrations.TVAs.Enumerations.CtrlTVATypeTaux.TauxNulOuAutre).SingleOrDefault();
                }

                return ctrlTVATaux;
            }
        }

        /// <summary>
        /// Cette méthode s'assure du type du curseur de recherche d'écriture afin de récupérer les mouvements avec les dates correspondantes.
        /// </summary>
        /// <param name="dateDebut">Date de début du résultat.</param>
        /// <param name="dateFin">Date de fin du résultat.</param>
        /// <param name="nbJourRecherche">La date utilisée pour la recherche.</param>
        /// <param name="ctrlTVADateMouvement">Le type de curseur.</param>
        /// <param name="dateDebutOut">Date de début à utilisée pour la recherche.</param>
        /// <param name="dateFinOut">Date de fin à utilisée pour la recherche.</param>
        public static void DefinirDateDebutDateFinMouvementsComptables(DateTime dateDebut, DateTime dateFin, int nbJourRecherche, Administrations.TVAs.Enumerations.CtrlTVADateMouvement ctrlTVADateMouvement, out DateTime dateDebutOut, out DateTime dateFinOut)
        {
            dateDebutOut = dateDebut;
            dateFinOut = dateFin;

            switch (ctrlTVADateMouvement)
            {
                // Start of period: the range shrinks to the single day dateDebut.
                case CtrlTVADateMouvement.DateDebutPeriode:
                    dateFinOut = dateDebut;
                    break;
                case CtrlTVADateMouvement.DateFinPeriode:
                    dateDebutOut = dateFin;
                    break;
                case CtrlTVADateMouvement.TypeDateUnJourAvant:
                    // Example: for 1 to 31 March, the range becomes 1 to 30 March.
                    dateFinOut = dateFin.AddDays(-1);
                    break;
                case CtrlTVADateMouvement.TypeDateUnJourApres:
                    dateDebutOut = dateDebut.AddDays(1);
                    break;
                case CtrlTVADateMouvement.TypeDateJourPrecedent:
                    // Example: with dateDebut on 1 March and nbJourRecherche set to 5, the range
                    // runs from 24 to 28 February (a leap year gives 25 to 29), ending the day
                    // before the period.
                    dateDebutOut = dateDebut.AddDays(nbJourRecherche * -1);
                    dateFinOut = dateDebut.AddDays(-1);
                    break;
                case CtrlTVADateMouvement.TypeDateDeclarationEncaissement:
                case CtrlTVADateMouvement.Aucune:
                    break;
            }
        }

        /// <summary>
        /// Cette méthode permet de déterminer la dernière déclaration de TVA suivant le type de date passé en paramètre.
        /// </summary>
        /// <param name="dateDebut">Date de début du résultat.</param>
        /// <param name="dateFin">Date de fin du résultat.</param>
        /// <param name="ctrlTVADateMouvement">Le type de curseur.</param>
        /// <param name="listeDeclarationTVA">Liste des déclarations de TVA du dossier.</param>
        /// <returns>La date de fin à utilisée pour la recherche.</returns>
        public static DateTime DefinirDateDeclarationTVAEncaissement(DateTime dateDebut, DateTime dateFin, Administrations.TVAs.Enumerations.CtrlTVADateMouvement ctrlTVADateMouvement, List<DeclarationTVA> listeDeclarationTVA)
        {
            DateTime dateFinTraite = dateFin;

            switch (ctrlTVADateMouvement)
            {
                // Only the start and end of period and the cash-basis declaration type are
                // accepted; the other cursor types throw.
                case CtrlTVADateMouvement.Aucune:
                    throw new NotSupportedException("CtrlTVADateMouvement : Valeur non autorisée dans le contexte");
                case CtrlTVADateMouvement.DateDebutPeriode:
                    {
                        // LastOrDefault takes list order, not date order, so the list must be
                        // sorted by declaration date for the latest return to be picked.
                        var declarationTVA = listeDeclarationTVA.LastOrDefault(d => d.DateDeclaration.IsLessThanOrEqualTo(dateDebut));

                        if (declarationTVA == null)
                        {
                            // With no return on or before the start, the search ends the day
                            // before the period starts.
                            dateFinTraite = dateDebut.AddDays(-1);
                        }
                        else
                        {
                            dateFinTraite = declarationTVA.DateDeclaration;
                        }
                    }
                    break;
                case CtrlTVADateMouvement.DateFinPeriode:
                    {
                        var declarationTVA = listeDeclarationTVA.LastOrDefault(d => d.DateDeclaration.IsLessThanOrEqualTo(dateFin));

                        if (declarationTVA == null)
                        {
                            // With no return on or before the end, the period end itself is kept.
                            dateFinTraite = dateFin;
                        }
                        else
                        {
                            dateFinTraite = declarationTVA.DateDeclaration;
                        }
                    }
                    break;
                case CtrlTVADateMouvement.TypeDateUnJourAvant:
                    throw new NotSupportedException("CtrlTVADateMouvement : Valeur non autorisée dans le contexte");
                case CtrlTVADateMouvement.TypeDateUnJourApres:
                    throw new NotSupportedException("CtrlTVADateMouvement : Valeur non autorisée dans le contexte");
                case CtrlTVADateMouvement.TypeDateJourPrecedent:
                    throw new NotSupportedException("CtrlTVADateMouvement : Valeur non autorisée dans le contexte");
            }

            // TypeDateDeclarationEncaissement, and values not listed, return dateFin unchanged.
            return dateFinTraite;
        }

        /// <summary>
        /// Cette méthode s'assure du type du curseur de recherche d'écriture afin de récupérer les mouvements avec les dates correspondantes.
        /// </summary>
        /// <param name="dateDebut">Date de début du résultat.</param>
        /// <param name="dateFin">Date de fin du résultat.</param>
        /// <param name="nbJourRecherche">La date utilisée pour la recherche.</param>
        /// <param name="ctrlTVADateMouvement">Le type de curseur.</param>
        /// <param name="dateDebutOut">Date de début à utilisée pour la recherche.</param>
        /// <param name="dateFinOut">Date de fin à utilisée pour la recherche.</param>
        public static void DefinirDateDebutDateFinMontantDeclares(DateTime dateDebut, DateTime dateFin, int nbJourRecherche, Administrations.TVAs.Enumerations.CtrlTVADateMouvement ctrlTVADateMouvement, out DateTime dateDebutOut, out DateTime dateFinOut)
        {
            dateDebutOut = dateDebut;
            dateFinOut = dateFin;

            switch (ctrlTVADateMouvement)
            {
                case CtrlTVADateMouvement.DateDebutPeriode:
                    // Unlike the movement range, declared amounts for the start of the period are
                    // looked up on the single day before it; for example, a period starting 1
                    // March gives 28 February to 28 February.
                    dateDebutOut = dateDebut.AddDays(-1);
                    dateFinOut = dateDebutOut;
                    break;
                case CtrlTVADateMouvement.DateFinPeriode:
                    dateDebutOut = dateFin;
                    break;
                case CtrlTVADateMouvement.TypeDateUnJourAvant:
                    dateFinOut = dateFin.AddDays(-1);
                    break;
                case CtrlTVADateMouvement.TypeDateUnJourApres:
                    dateDebutOut = dateDebut.AddDays(1);
                    break;
                case CtrlTVADateMouvement.TypeDateJourPrecedent:
                    dateDebutOut = dateDebut.AddDays(nbJourRecherche * -1);
                    dateFinOut = dateDebut.AddDays(-1);
                    break;
                case CtrlTVADateMouvement.TypeDateDeclarationEncaissement:
                case CtrlTVADateMouvement.Aucune:
                    break;
            }
        }

        /// <summary>
        /// Lister les exercices N-1, N, N+1 compris entre une date de début et une date de fin
        /// </summary>
        /// <param name="dateDebut">La date de début</param>
        /// <param name="dateFin">La date de fin</param>
        /// <param name="listeExerciceDossier">La liste des exercices du dossier</param>
        /// <returns>La liste des exercice N-1, N, N+1 compris entre les deux dates</returns>
        public static List<Exercice> ListerExercicesDansIntervalleDates(DateTime dateDebut, DateTime dateFin, List<Exercice> listeExerciceDossier)
        {
            List<Exercice> listeExercices = new List<Exercice>();

            foreach (Exercice exercice in listeExerciceDossier)
            {
                // The test keeps each fiscal year that overlaps the range, bounds included, in the
                // dossier's list order; nothing limits the result to years N-1, N and N+1.
                if (dateDebut.IsLessThanOrEqualTo(exercice.DtFin) && dateFin.IsGreaterThanOrEqualTo(exercice.DtDeb))
                {
                    listeExercices.Add(exercice);
                }
            }

            return listeExercices;
        }
    }
}
