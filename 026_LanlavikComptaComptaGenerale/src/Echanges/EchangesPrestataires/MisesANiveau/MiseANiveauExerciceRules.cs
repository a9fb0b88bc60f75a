namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.MisesANiveau
{
    using Lanlavik.Compta.Common;
    using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
    using Lanlavik.Data;

    /// <summary>
    /// Classe de mise à niveau pour le transfert d'exercices
    /// </summary>
    public static class MiseANiveauExerciceRules
    {
        /// <summary>
        /// Contrôle la création d'un exercice issu d'un échange prestataire.
        /// Contrôle si un exercice n'est pas déjà ouvert.
        /// Contrôle la séquence des exercices.
        /// </summary>
        /// <param name="premierExercice">L'exercice le plus ancien.</param>
        /// <param name="secondExercice">Le deuxième exercice.</param>
        /// <param name="fournisseur">Le fournisseur de données.</param>
        /// <returns>Résultat du contrôle.</returns>
        public static BusinessResult ControlerCreationSecondExercice(Exercice premierExercice, Exercice secondExercice, IFournisseurDonneesEchangePrest fournisseur)
        {
            BusinessResult resultat = new BusinessResult();

            // contrôle si il y a déjà un exercice ouvert
            var resultListeExercice = fournisseur.DonnerListeExerciceOuvert(secondExercice.DossierId);
            // The provider's messages are merged even on failure, so a failed lookup surfaces its
            // own error and skips both checks below.
            resultat.Merge(resultListeExercice);
            if (resultListeExercice.IsSuccess)
            {
                // Any open year at all blocks creation here, unlike the single-year check, which
                // only refuses at exactly two open years.
                if (resultListeExercice.Value != null && resultListeExercice.Value.Count >= 1)
                {
                    // Tentative de création d'exercice du {0} au {1} mais il semble déjà y avoir au moins un exercice en cours. Il faut d'abord procéder à une éventuelle clôture puis réessayer.
                    resultat.AddError(BusinessErrorKindsCompta.Common.CommonErrorsBase, "ComptaGenerale.Echanges.EchangesPrestataires.ReceptionEchangePrestErrors.CreationExoImpossibleExosActifs", secondExercice.DtDeb.ToShortDateString(), secondExercice.DtFin.ToShortDateString());
                }
                else
                {
                    // The new year must start the day after the first one ends, compared on date
                    // only; for example a first year ending 31/12 requires a second year starting
                    // 01/01.
                    if (!premierExercice.DtFin.AddDays(1).IsEqualTo(secondExercice.DtDeb, DateComparisonType.DateOnly))
                    {
                        // Tentative de création d'un exercice du {0} au {1} mais il semble qu'il y ait un trou de séquence dans les exercices existants, sans doute causé par un paramétrage manuel. Il faut procéder à une éventuelle suppression des exercices incriminés puis réessayer à nouveau.
                        resultat.AddError(BusinessErrorKindsCompta.Common.CommonErrorsBase, "ComptaGenerale.Echanges.EchangesPrestataires.ReceptionEchangePrestErrors.CreationExoImpossibleDernierExo", secondExercice.DtDeb.ToShortDateString(), secondExercice.DtFin.ToShortDateString());
                    }
                }
            }
            
            return resultat;
        }

        /// <summary>
        /// Contrôle la création d'un exercice issu d'un échange prestataire.
        /// Contrôle si deux exercices ne sont pas déjà ouverts.
        /// Contrôle la séquence des exercices.
        /// </summary>
        /// <param name="exercice">L'exercice.</param>
        /// <param name="fournisseur">Le fournisseur de données.</param>
        /// <returns>Résultat du contrôle.</returns>
        public static BusinessResult ControlerCreationExercice(Exercice exercice, IFournisseurDonneesEchangePrest fournisseur)
        {
            BusinessResult resultat = new BusinessResult();

            // The caller's result collects the provider messages; if the lookup fails, neither the
            // count rule nor the sequence rule is applied.
            var resultListeExercice = fournisseur.DonnerListeExerciceOuvert(exercice.DossierId);
            resultat.Merge(resultListeExercice);
            if (resultListeExercice.IsSuccess)
            {
                // Only exactly two open years are refused; zero, one, or a null list fall through
                // to the sequence check.
                if (resultListeExercice.Value != null && resultListeExercice.Value.Count == 2)
                {
                    // Tentative de création d'exercice du {0} au {1} mais il semble déjà y avoir deux exercices en cours. Il faut d'abord procéder à une éventuelle clôture puis réessayer.
                    resultat.AddError(BusinessErrorKindsCompta.Common.CommonErrorsBase, "ComptaGenerale.Echanges.EchangesPrestataires.ReceptionEchangePrestErrors.CreationExoImpossibleExosActifs", exercice.DtDeb.ToShortDateString(), exercice.DtFin.ToShortDateString());
                }
                else
                {
                    // on vérifie si il existe bien un exercice se terminant le jour d'avant
                    var resultExerciceAvant = fournisseur.DonnerExerciceDepuisDate(exercice.DossierId, exercice.DtDeb.AddDays(-1));
                    resultat.Merge(resultExerciceAvant);
                    // A failed lookup or no year covering the day before the start counts as a
                    // gap; for a start on 01/01 the lookup date is 31/12 of the previous year.
                    if (!resultExerciceAvant.IsSuccess || resultExerciceAvant.Value == null)
                    {
                        // Tentative de création d'un exercice du {0} au {1} mais il semble qu'il y ait un trou de séquence dans les exercices existants, sans doute causé par un paramétrage manuel. Il faut procéder à une éventuelle suppression des exercices incriminés puis réessayer à nouveau.
                        resultat.AddError(BusinessErrorKindsCompta.Common.CommonErrorsBase, "ComptaGenerale.Echanges.EchangesPrestataires.ReceptionEchangePrestErrors.CreationExoImpossibleDernierExo", exercice.DtDeb.ToShortDateString(), exercice.DtFin.ToShortDateString());
                    }
                }
            }
            return resultat;
        }
    }
}
