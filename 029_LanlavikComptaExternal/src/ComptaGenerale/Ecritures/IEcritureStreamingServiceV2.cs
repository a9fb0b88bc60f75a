using System.ServiceModel;
using Lanlavik.Compta.External.Streaming;
using Lanlavik.ServiceModel;

namespace Lanlavik.Compta.External.ComptaGenerale.Ecritures
{
    /// <summary>
    /// Service externe de streaming des écritures - V2.
    /// </summary>
    [ServiceContract]
    [StandardFaults]
    public interface IEcritureStreamingServiceV2 : IServiceBase
    {
        /// <summary>
        /// Ajoute les écritures (ParamAjoutEcritureComptableV2) lues du flux.
        /// </summary>
        [OperationContract]
        EcritureStreamReponseV1 AjouterEcritures(StreamParametersExterne streamEcritures);
    }
}
