namespace Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.BulkCopy
{
    /// <summary>
    /// Cette classe fournit le seuil du BulkCopy pour les releve bancaire tampon
    /// </summary>
    public class FournisseurSeuilBulkCopyReleveBancaireTampon : IFournisseurSeuilBulkCopy
    {
        /// <summary>
        /// Valeur du seuile BulkCopy par défaut
        /// </summary>
        private const int seuilBulkCopyParDefaut = 1000;

        /// <summary>
        /// Permet d'obtenir la limite du seuil bulk copy de la table releveBancaireTampon
        /// </summary>
        /// <returns>la limite du seuil du bulk copy de la table releveBancaireTampon</returns>
        public int ObtenirSeuilBulkCopy()
        {
            // An unset setting falls back to 1000 rows, the same default as the other tables.
            return SeuilBulkCopy.Default.LimitesBulkCopy.LimiteNbReleveBancaireTampon.GetValueOrDefault(seuilBulkCopyParDefaut);
        }

        /// <summary>
        /// Permet d'obtenir le nom du paramètre pour le seuil du bulk copy de la table releveBancaireTampon
        /// </summary>
        /// <returns>le nom du paramètre pour le seuil du bulk copy de la table releveBancaireTampon</returns>
        public string ObtenirNomParametreBulkCopy()
        {
            // Gives the setting's name rather than its value, for reporting.
            return SeuilBulkCopy.Default.LimitesBulkCopy.LimiteNbReleveBancaireTamponProperty.Name;
        }
    }
}
