namespace Lanlavik.Compta.ComptaGenerale.Migrations.GEF
{
    /// <summary>
    /// Interface du service IMigrationDocumentService
    /// </summary>
    [System.ServiceModel.ServiceContractAttribute()]
    [Lanlavik.ServiceModel.StandardFaultsAttribute()]
    public interface IMigrationDocumentService : Lanlavik.ServiceModel.IServiceBase
    {
        /// <summary>
        /// Charge une écriture à migrer dans GEF.
        /// </summary>
        /// <param name="dossierId">Id du dossier à traiter.</param>
        /// <param name="ecritureId">Id de l'écriture.</param>
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<EcritureMigrationGEF> ChargerEcritureMigration(System.Guid dossierId, System.Guid ecritureId);

        /// <summary>
        /// Met à jour un document GEF en base un fois l'ajout effectué dans GEF
        /// </summary>
        /// <param name="dossierId">Id du dossier en cours de traitement</param>
        /// <param name="documentId">Id du document à mettre à jour</param>
        /// <param name="referenceId">Id de référence du document pour le retrouver en GEF</param>
        /// <param name="modeStockageFichier">Mode de stockage</param>
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult MettreAJourDocumentMigre(System.Guid dossierId, System.Guid documentId, string referenceId, Lanlavik.Compta.ComptaGenerale.Common.EnumModeStockageFichier modeStockageFichier);
    }
}
