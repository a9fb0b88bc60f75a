using Lanlavik.Data;
using Lanlavik.ServiceModel;
using Lanlavik.ServiceModel.Streaming;
using System.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers
{
    /// <summary>
    /// Service permettant le chargement des dossiers en flux.
    /// </summary>
    [ServiceContract]
    [StandardFaults]
    public interface IDossierStreamingService : IServiceBase
    {
        /// <summary>
        /// Méthode pour charger la liste des dossier
        /// </summary>
        /// <returns></returns>
        [OperationContract]
        StreamResponse ChargerListeDossier(DossierStreamParameter parametre);
    }
}
