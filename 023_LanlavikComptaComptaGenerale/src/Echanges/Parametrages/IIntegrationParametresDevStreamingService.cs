using System.ServiceModel;
using Lanlavik.ServiceModel;
using Lanlavik.ServiceModel.Streaming;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.Parametrages
{
    // COMPTA-45957 - Service d'intégration Streaming pour tester et/ou fixer des parametres
    // Attention - utilisation en mode DEV ONLY, ne pas utiliser en prod
    [ServiceContract]
    [StandardFaults]
    public interface IIntegrationParametresDevStreamingService : IServiceBase
    {
        /// <summary>
        /// Each call takes a single file-stream parameter object.
        /// </summary>
        [OperationContract]
        ResponseBase Integrer(ParametresEnvoiFichierStream paramIn);

        /// <summary>
        /// Takes no input and only returns a ResponseBase.
        /// </summary>
        [OperationContract]
        ResponseBase AppelBidon();
    }
}
