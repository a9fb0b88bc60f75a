using System;
using System.ServiceModel;
using Lanlavik.Data;
using Lanlavik.ServiceModel;
using Lanlavik.ServiceModel.Runtime.Proxies;

namespace Lanlavik.CFGIP.Common.ListesReferences
{
    /// <summary>
    /// Contrat du service ListesReferencesStreamingService.
    /// </summary>
    [ServiceContract]
    [StandardFaults]
    public interface IListesReferencesStreamingService : IServiceBase
    {
        /// <summary>
        /// Appel du service distant : IntegrerListesDeReferences
        /// </summary>
        /// <param name="param">Paramètres de placement des fichiers sur le serveur</param>
        [OperationContract]
        global::Lanlavik.ServiceModel.Streaming.ResponseBase IntegrerListesDeReferences(global::Lanlavik.ServiceModel.Streaming.StreamParameters param);
    }
}
