namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Reglements
{
    using System.ServiceModel;

    using Lanlavik.ServiceModel;
    using Lanlavik.ServiceModel.Streaming;

    /// <summary>
    /// Service streaming des règlements
    /// </summary>
    [ServiceContract]
    [StandardFaults]
    public interface IReglementStreamingService : IServiceBase
    {
        /// <summary>
        /// Requête déléguée chargeant les reglement des tiers avec le filtre donné
        /// </summary>
        /// <param name="filtres">Filtres sur la requête</param>
        /// <returns>Retourne une requête chargeant les reglements des tiers</returns>
        [OperationContract]
        ResultatReglementTiers ChargerReglementTiers(FiltreReglementTiers filtres);

        /// <summary>
        /// Lance la génération d'un fichier pain.001_001.003
        /// </summary>
        /// <param name="param">parametres de génération du SEPA</param>
        /// <returns>le stream et les infos sur l'action</returns>
        [OperationContract]
        StreamResponse GenererVirementSEPA(ParamGenerationVirementSEPA param);
    }
}
