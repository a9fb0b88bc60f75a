using System.ServiceModel;
using Lanlavik.ServiceModel;

namespace Lanlavik.Compta.External.Echanges.Sauvegardes
{
    /// <summary>
    /// Contrat du service de sauvegarde des dossiers en streaming - V1 (le service n'expose que ce qu'il implémente).
    /// </summary>
    [ServiceContract]
    [StandardFaults]
    public interface ISauvegardeStreamingServiceV1 : IServiceBase
    {
    }
}
