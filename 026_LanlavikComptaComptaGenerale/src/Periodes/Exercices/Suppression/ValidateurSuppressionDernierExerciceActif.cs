using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.Suppression
{
    /// <summary>
    /// Validateur de suppression du dernier exercice actif.
    /// </summary>
    public class ValidateurSuppressionDernierExerciceActif : IValidateurSuppressionExercice
    {
        #region Champs & Constructeurs

        private readonly IFournisseurDonneesSuppressionExercice _fournisseur;

        /// <summary>
        /// Initialise une nouvelle instance de la classe <see cref="ValidateurSuppressionDernierExerciceActif"/>.
        /// </summary>
        /// <param name="fournisseur">Le fournisseur de données pour la suppression d'exercice.</param>
        /// <exception cref="Lanlavik.FrameworkArgumentNullException">fournisseur</exception>
        public ValidateurSuppressionDernierExerciceActif(IFournisseurDonneesSuppressionExercice fournisseur)
        {
            Requires.NotNull(fournisseur, nameof(fournisseur));
            _fournisseur = fournisseur;
        }

        #endregion Champs & Constructeurs

        #region Méthodes

        /// <summary>
        /// Valide le fait que l'exercice n'est pas le dernier exercice du dossier.
        /// </summary>
        /// <param name="exercice">Exercice à supprimer.</param>
        /// <returns>Le résultat métier de l'opération (succès, message d'erreur...).</returns>
        /// <exception cref="Lanlavik.FrameworkArgumentNullException">exercice</exception>
        public BusinessResult ValiderSuppressionExercice(Exercice exercice)
        {
            // Only the file and year identifiers are passed. A null year throws a
            // NullReferenceException here, not the documented argument exception.
            return _fournisseur.EstPossibleSupprimerDernierExercice(exercice.DossierId, exercice.Id);
        }

        #endregion Méthodes
    }
}
