using Lanlavik.Data;
using Lanlavik.GI.External.GestionInterne.Tiers.Clients;
using Lanlavik.ServiceModel;
using System;
using System.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.Collaboratif
{
    /// <summary>
    /// WCF contract loading the collaborative tools linked to one client company. The company id is
    /// the only input, and the result holds a single OutilsCollaboratifsClientV1 object.
    /// </summary>
    [ServiceContract]
    [StandardFaults]
    public interface IOutilsCollaboratifsClientService : IServiceBase
    {
        /// <summary>
        /// Méthode pour charger les outils collaboratifs liés au client.
        /// </summary>
        /// <param name="idEntreprise">id du client en cours pour reçupérer les outils collaboratifs</param>
        /// <returns>BusinessResult contenant les outils collaboratifs</returns>
        [OperationContract]
        BusinessResult<OutilsCollaboratifsClientV1> ChargerOutilsCollaboratifsClient(Guid idEntreprise);
    }
}
