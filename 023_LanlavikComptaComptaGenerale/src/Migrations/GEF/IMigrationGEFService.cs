namespace Lanlavik.Compta.ComptaGenerale.Migrations.GEF
{
    /// <summary>
    /// Interface du service pour les traitement de migration GEF.
    /// </summary>
    [System.ServiceModel.ServiceContractAttribute()]
    [Lanlavik.ServiceModel.StandardFaultsAttribute()]
    public interface IMigrationGEFService : Lanlavik.ServiceModel.IServiceBase
    {
        /// <summary>
        /// Lance le traitement de migration pour un dossier et pour un type de document.
        /// </summary>
        /// <param name="dossierId">Id du dossier.</param>
        /// <param name="typeDocument">Type de document à migrer.</param>
        /// <returns>Le Guid du traitement lancé.</returns>        
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<System.Nullable<System.Guid>> LancerMigrationDossier(System.Guid dossierId, TypeDocumentMigrationGEF typeDocument);

        /// <summary>
        /// Lance le traitement de migration pour une liste de dossier et pour un type de document.
        /// </summary>
        /// <param name="typeDocument">Type de document à migrer.</param>
        /// <param name="timeout">Timeout du traitement en millisecondes.</param>
        /// <returns>Le Guid du traitement lancé.</returns>        
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<System.Nullable<System.Guid>> LancerMigrationListeDossier(TypeDocumentMigrationGEF typeDocument, System.Nullable<int> timeout);
    }
}
