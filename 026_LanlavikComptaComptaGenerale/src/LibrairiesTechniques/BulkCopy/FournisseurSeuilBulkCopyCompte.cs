namespace Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.BulkCopy
{
    /// <summary>
    /// Cette classe fournit le seuil du BulkCopy pour les compte
    /// </summary>
    public class FournisseurSeuilBulkCopyCompte : IFournisseurSeuilBulkCopy
    {
        /// <summary>
        /// Valeur du seuile BulkCopy par défaut
        /// </summary>
        private const int seuilBulkCopyParDefaut = 1000;

        /// <summary>
        /// Permet d'obtenir la limite du seuil bulk copy de la table compte
        /// </summary>
        /// <returns>la limite du seuil du bulk copy de la table compte</returns>
        public int ObtenirSeuilBulkCopy()
        {
            // An unset setting falls back to 1000 rows.
            return SeuilBulkCopy.Default.LimitesBulkCopy.LimiteNbCompte.GetValueOrDefault(seuilBulkCopyParDefaut);
        }

        /// <summary>
        /// Permet d'obtenir le nom du paramètre pour le seuil du bulk copy de la table compte
        /// </summary>
        /// <returns>le nom du paramètre pour le seuil du bulk copy de la table compte</returns>
        public string ObtenirNomParametreBulkCopy()
        {
            // Gives the setting's name, not its value, for callers that report or look up the
            // parameter.
            return SeuilBulkCopy.Default.LimitesBulkCopy.LimiteNbCompteProperty.Name;
        }
    }
}
