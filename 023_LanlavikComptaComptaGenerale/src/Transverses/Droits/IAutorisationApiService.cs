using Lanlavik.Data;
using Lanlavik.ServiceModel;
using System;
using System.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.Transverses.Droits
{
    /// <summary>
    /// Interface de service concernant les autorisations
    /// </summary>
    [ServiceContract]
    [StandardFaults]
    public interface IAutorisationApiService : IServiceBase
    {
        /// <summary>
        /// Permet de vérifier si l'utilisateur est en mesure d'acceder à l'application, et peut accéder a un domaine précis
        /// </summary>
        /// <param name="domainId">Identifiant de domaine appelant pouvant etre null</param>
        /// <param name="azureOid">l'OID de l'utilisateur</param>
        /// <returns></returns>
        [OperationContract]
        BusinessResult<bool> EstUtilisateurAutorise(int? domainId, Guid azureOid);
    }
}
