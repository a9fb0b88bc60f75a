namespace Lanlavik.Compta.Common.ApplicationParametree.Exploiter
{
    using System;
    using System.Linq;
    using System.Text.RegularExpressions;
    using Lanlavik.Compta.Common.ApplicationParametree.Commun;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
    using Lanlavik.Compta.ComptaGenerale.Periodes.PeriodesTravail;
    using Lanlavik.Data;

    /// <summary>
    /// Règles des arbres de processus ouverts depuis la comptabilité.
    /// </summary>
    public static class ArbreProcessRules
    {
        #region Méthodes publiques

        /// <summary>
        /// Vérifie qu'un arbre est utilisable dans le contexte courant : les contextes qu'il exige (dossier, exercice,
        /// période de travail) sont présents, le type d'écriture courant (gestion, situation, extra-comptable) est
        /// admis par l'arbre, et sa condition d'affichage, s'il en a une, est vraie.
        /// </summary>
        /// <param name="arbre">L'arbre</param>
        /// <param name="contexte">Le contexte des formules et valeurs</param>
        /// <param name="fournisseurValeur">Le fournisseur de valeurs qui évalue la condition d'affichage</param>
        /// <param name="periodeTravail">La période de travail courante (null si aucune)</param>
        /// <param name="typeEcriture">Le type d'écriture courant</param>
        /// <param name="estEcritureExtraComptable">Les écritures courantes sont extra-comptables</param>
        /// <returns>Le résultat, en erreur si l'arbre n'est pas utilisable</returns>
        public static BusinessResult VerifierArbreUtilisableContexteCourant(Arbre arbre, ContextePourFormuleOuValeur contexte, FournisseurValeursBase fournisseurValeur,
            PeriodeTravail periodeTravail, ClasseEcriture? typeEcriture, bool? estEcritureExtraComptable)
        {
            var result = new BusinessResult();
            if (arbre == null)
            {
                result.AddError(BusinessErrorKindsApplicationParametree.ArbreInexistant, BusinessErrorResApplicationParametree.Arbre.ArbreInexistant);
                return result;
            }

            // Contextes exigés par l'arbre
            if (arbre.EstContexteDossier == true && (contexte == null || contexte.DossierId == Guid.Empty))
            {
                result.AddError(BusinessErrorKindsApplicationParametree.ContexteDossierManquant, BusinessErrorResApplicationParametree.Arbre.ContexteDossierManquant);
            }

            if (arbre.EstContexteExercice == true && (contexte == null || contexte.ListeExercice == null || !contexte.ListeExercice.Any()))
            {
                result.AddError(BusinessErrorKindsApplicationParametree.ContexteExerciceManquant, BusinessErrorResApplicationParametree.Arbre.ContexteExerciceManquant);
            }

            if (arbre.EstContextePeriodeTrav == true && (periodeTravail == null || !periodeTravail.EstActive))
            {
                result.AddError(BusinessErrorKindsApplicationParametree.ContextePeriodeTravManquant, BusinessErrorResApplicationParametree.Arbre.ContextePeriodeTravManquant);
            }

            if (!result.IsSuccess)
            {
                return result;
            }

            // Types d'écritures admis par l'arbre
            bool nonUtilisable = (arbre.EstUtilisableGestion == false && typeEcriture == ClasseEcriture.Gestion)
                                 || (arbre.EstUtilisableSituations == false && typeEcriture == ClasseEcriture.Situation)
                                 || (arbre.EstUtilisableExtraComptable == false && estEcritureExtraComptable == true);

            // Condition d'affichage de l'arbre
            if (!nonUtilisable && arbre.Formule != null && fournisseurValeur != null)
            {
                BusinessResult<object> condition = FournisseurValeurRules.EvaluerFormule(arbre.Formule, fournisseurValeur, Guid.Empty);
                result.Merge(condition);
                if (!result.IsSuccess)
                {
                    return result;
                }

                nonUtilisable = condition.Value is bool && !(bool)condition.Value;
            }

            if (nonUtilisable)
            {
                result.AddError(BusinessErrorKindsApplicationParametree.ArbreNonUtilisableContexteCourant, BusinessErrorResApplicationParametree.Arbre.ArbreNonUtilisableContexteCourant);
            }

            return result;
        }

        /// <summary>
        /// Supprime les balises (de la forme &lt;...&gt;) d'une chaîne, par exemple d'un titre d'arbre mis en forme.
        /// </summary>
        /// <param name="chaine">La chaîne balisée</param>
        /// <returns>La chaîne sans ses balises (null si la chaîne est null)</returns>
        public static string SupprimerTagSurChaine(string chaine)
        {
            if (string.IsNullOrEmpty(chaine))
            {
                return chaine;
            }

            return Regex.Replace(chaine, "<[^<>]*>", string.Empty, RegexOptions.None, Lanlavik.Constants.RegexDefaultMatchTimeout);
        }

        #endregion Méthodes publiques
    }
}
