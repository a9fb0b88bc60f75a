using Lanlavik.Compta.Common;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.Suppression
{
    /// <summary>
    /// Validateur de suppression d'un exercice clos.
    /// </summary>
    public class ValidateurSuppressionExerciceClos : IValidateurSuppressionExercice
    {
        #region Champs & Constructeurs

        private readonly IFournisseurDonneesSuppressionExercice _fournisseur;

        /// <summary>
        /// Initialise une nouvelle instance de la classe <see cref="ValidateurSuppressionExerciceClos"/>.
        /// </summary>
        /// <param name="fournisseur">Le fournisseur de données pour la suppression d'exercice.</param>
        /// <exception cref="Lanlavik.FrameworkArgumentNullException">fournisseur</exception>
        public ValidateurSuppressionExerciceClos(IFournisseurDonneesSuppressionExercice fournisseur)
        {
            Requires.NotNull(fournisseur, nameof(fournisseur));
            _fournisseur = fournisseur;
        }

        #endregion Champs & Constructeurs

        #region Méthodes

        /// <summary>
        /// Valide le fait que l'exercice est bien clos.
        /// </summary>
        /// <param name="exercice">Exercice à supprimer.</param>
        /// <returns>Le résultat métier de l'opération (succès, message d'erreur...).</returns>
        /// <exception cref="Lanlavik.FrameworkArgumentNullException">exercice</exception>
        public BusinessResult ValiderSuppressionExercice(Exercice exercice)
        {
            // Delegates entirely to ExerciceRules, which receives the data supplier so it can run
            // its own checks.
            return ExerciceRules.EstExerciceClosSupprimable(exercice, _fournisseur);
        }


        #endregion Méthodes
    }
}
