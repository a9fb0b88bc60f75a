using Lanlavik.Compta.ComptaGenerale.Migrations.GEF;
using Lanlavik.ServiceModel.Streaming;
namespace Lanlavik.Compta.ComptaGenerale.Migrations.Immobilisations
{
    /// <summary>
    /// Interface du service IMigrationImmobilisationStreamingService
    /// </summary>
    [System.ServiceModel.ServiceContractAttribute()]
    [Lanlavik.ServiceModel.StandardFaultsAttribute()]
    public interface IMigrationImmobilisationStreamingService : Lanlavik.ServiceModel.IServiceBase
    {
        /// <summary>
        /// Migration des fichiers des immobilisations.
        /// </summary>
        /// <param name="streamParameters">Paramètres d'upload : IdDossier, Code Action.</param>
        [System.ServiceModel.OperationContractAttribute()]
        ResponseBase Migrer(StreamParameters streamParameters);

        /// <summary>
        /// Chargement de la liste des documents migrés pour un lancement.
        /// </summary>
        /// <param name="parametres">Paramètres de chargement.</param>
        /// <returns>Une liste des documents migrés.</returns>
        [System.ServiceModel.OperationContractAttribute()]
        StreamResponse ChargerListeDocumentsMigres(ParametresChargementListeDocumentsMigres parametres);
    }
}
