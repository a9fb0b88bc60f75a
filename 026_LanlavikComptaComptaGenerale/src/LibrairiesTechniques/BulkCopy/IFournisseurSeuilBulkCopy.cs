namespace Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.BulkCopy
{
    /// <summary>
    /// Interface du fournisseur du seuil de BulkCopy
    /// </summary>
    public interface IFournisseurSeuilBulkCopy
    {
        /// <summary>
        /// Obtenir le seuil de déclenchement du BulkCopy
        /// </summary>
        /// <returns></returns>
        int ObtenirSeuilBulkCopy();

        /// <summary>
        /// Obtenir le nom du paramètre de configuration du seuil de déclenchement du BulkCopy
        /// </summary>
        /// <returns></returns>
        string ObtenirNomParametreBulkCopy();
    }
}
