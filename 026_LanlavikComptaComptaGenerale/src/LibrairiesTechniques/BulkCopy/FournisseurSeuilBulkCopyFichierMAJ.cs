namespace Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.BulkCopy
{
    /// <summary>
    /// Cette classe fournit le seuil du BulkCopy pour les FichierMAJ
    /// </summary>
    public class FournisseurSeuilBulkCopyFichierMAJ : IFournisseurSeuilBulkCopy
    {
        /// <summary>
        /// Valeur du seuile BulkCopy par défaut
        /// </summary>
        private const int seuilBulkCopyParDefaut = 1000;

        /// <summary>
        /// Permet d'obtenir la limite du seuil bulk copy de la table fichierMAJ
        /// </summary>
        /// <returns>la limite du seuil du bulk copy de la table fichierMAJ</returns>
        public int ObtenirSeuilBulkCopy()
        {
            // An unset setting falls back to 1000 rows.
            return SeuilBulkCopy.Default.LimitesBulkCopy.LimiteNbFichierMAJ.GetValueOrDefault(seuilBulkCopyParDefaut);
        }

        /// <summary>
        /// Permet d'obtenir le nom du paramètre pour le seuil du bulk copy de la table fichierMAJ
        /// </summary>
        /// <returns>le nom du paramètre pour le seuil du bulk copy de la table fichierMAJ</returns>
        public string ObtenirNomParametreBulkCopy()
        {
            // Gives the setting's name rather than its value.
            return SeuilBulkCopy.Default.LimitesBulkCopy.LimiteNbFichierMAJProperty.Name;
        }
    }
}
