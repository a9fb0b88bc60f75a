using Lanlavik.Compta.Common.LibrairiesTechniques.RapportsTraitements;

namespace Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.Suppression
{
    /// <summary>
    /// Paramètrages du pilote permettant la suppression d'un exercice.
    /// </summary>
    public class ParametragesSuppressionExercice
    {
        /// <summary>
        /// Obtient/définit la fabrique des supprimeurs des exercices de module.
        /// </summary>
        public IFabriqueSupprimeurExerciceModule Fabrique { get; set; }

        /// <summary>
        /// Obtient/définit le validateur des demandes de suppression d'exercice.
        /// </summary>
        public IValidateurSuppressionExercice Validateur { get; set; }

        /// <summary>
        /// Obtient/définit le fournisseur de données pour la suppression d'exercice.
        /// </summary>
        public IFournisseurDonneesSuppressionExercice Fournisseur { get; set; }

        /// <summary>
        /// Obtient/définit le gestionnaire de rapport de traitement.
        /// </summary>
        public IGestionnaireRapportTraitement GestionnaireRapport { get; set; }
    }
}
