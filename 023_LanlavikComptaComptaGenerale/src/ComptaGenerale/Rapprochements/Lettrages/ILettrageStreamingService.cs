namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements.Lettrages
{
    using System.ServiceModel;

    using Lanlavik.ServiceModel;
    using Lanlavik.ServiceModel.Streaming;

    /// <summary>
    /// Service streaming pour le lettrage
    /// </summary>
    [ServiceContract]
    [StandardFaults]
    public interface ILettrageStreamingService : IServiceBase
    {
        /// <summary>
        /// Liste des anomalies
        /// </summary>
        /// <param name="paramsAnomalies">parametres</param>
        /// <returns>la liste des anomalies</returns>
        [OperationContract]
        StreamResponse ChargerListeAnomalies(AnomaliesParameters paramsAnomalies);
    }
}
