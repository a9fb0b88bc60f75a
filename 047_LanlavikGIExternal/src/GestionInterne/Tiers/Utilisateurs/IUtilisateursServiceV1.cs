/*
 * A WCF contract that checks whether a user is an application administrator.
 */
using System;
using System.ServiceModel;
using Lanlavik.Data;
using Lanlavik.Progiciel.ServiceModel;
using Lanlavik.ServiceModel;
using Lanlavik.ServiceModel.Runtime.Proxies;

namespace Lanlavik.GI.External.GestionInterne.Tiers.Utilisateurs
{
    /// <summary>
    /// Contrat du service UtilisateursServiceV1.
    /// </summary>
    [ServiceContract]
    [StandardFaults]
    public interface IUtilisateursServiceV1 : IServiceBase
    {
        /// <summary>
        /// The bool inside the result gives the answer for idUtilisateur.
        /// </summary>
        [OperationContract]
        Lanlavik.Data.SimpleBusinessResultV2<bool> UtilisateurEstAdministrateurAppli(Lanlavik.Progiciel.ServiceModel.ExternalContextV1 context, System.Guid idUtilisateur);
    }
}
