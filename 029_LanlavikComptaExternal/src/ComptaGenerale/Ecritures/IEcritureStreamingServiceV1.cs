using System.ServiceModel;
using Lanlavik.Compta.External.Streaming;
using Lanlavik.ServiceModel;

namespace Lanlavik.Compta.External.ComptaGenerale.Ecritures
{
    /// <summary>
    /// Service externe de streaming des écritures - V1.
    /// </summary>
    [ServiceContract]
    [StandardFaults]
    public interface IEcritureStreamingServiceV1 : IServiceBase
    {
        /// <summary>
        /// Ajoute les écritures (ParamAjoutEcritureComptableV1) lues du flux.
        /// </summary>
        [OperationContract]
        EcritureStreamReponseV1 AjouterEcritures(StreamParametersExterne streamEcritures);
    }
}
