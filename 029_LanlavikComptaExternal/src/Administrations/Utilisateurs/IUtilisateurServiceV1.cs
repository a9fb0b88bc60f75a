using System;
using System.Collections.Generic;
using System.ServiceModel;
using Lanlavik.Data;
using Lanlavik.Progiciel.ServiceModel;
using Lanlavik.ServiceModel;

namespace Lanlavik.Compta.External.Administrations.Utilisateurs
{
    /// <summary>
    /// Service externe des utilisateurs de la comptabilité
    /// </summary>
    [ServiceContract]
    [StandardFaults]
    public interface IUtilisateurServiceV1 : IServiceBase
    {
        /// <summary>
        /// Supprime un utilisateur de la comptabilité
        /// </summary>
        [OperationContract]
        SimpleBusinessResultV2 SupprimerUtilisateurCompta(ExternalContextV1 contexte, Guid identifiant);

        /// <summary>
        /// Supprime des utilisateurs de la comptabilité
        /// </summary>
        [OperationContract]
        SimpleBusinessResultV2 SupprimerUtilisateursCompta(ExternalContextV1 contexte, List<Guid> identifiants);
    }
}
