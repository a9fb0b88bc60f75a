namespace Lanlavik.Compta.ComptaGenerale.Migrations.PFD
{
    /// <summary>
    /// Interface du service IMigrationDocumentStreamingService
    /// </summary>
    [System.ServiceModel.ServiceContractAttribute()]
    [Lanlavik.ServiceModel.StandardFaultsAttribute()]
    public interface IMigrationDocumentStreamingService : Lanlavik.ServiceModel.IServiceBase
    {
        /// <summary>
        /// Chargement des documents à migrer en ligne.
        /// </summary>
        /// <param name="parametre">Paramètre du charement.</param>
        [System.ServiceModel.OperationContractAttribute()]
        DocumentARecupererStreaming ChargerListeDocumentEnLigne(ChargerListeDocumentEnLigneStreamParameter parametre);
    }
}
