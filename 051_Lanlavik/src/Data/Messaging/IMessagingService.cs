using System;
using System.Collections.Generic;
using System.ServiceModel;
using Lanlavik.ServiceModel;

namespace Lanlavik.Data.Messaging
{
    /// <summary>
    /// Service des paramètres de messagerie d'un domaine : lecture, ajout, mise à jour et suppression.
    /// </summary>
    [ServiceContract]
    [StandardFaults]
    public interface IMessagingService : IServiceBase
    {
        [OperationContract]
        BusinessResult<MessagingParametersStorage> GetMessagingParameters(int domainId, Guid id);

        [OperationContract]
        BusinessResult<List<MessagingParametersStorage>> GetAllMessagingParameters(int domainId);

        /// <summary>
        /// Enregistre de nouveaux paramètres et rend leur identifiant.
        /// </summary>
        [OperationContract]
        BusinessResult<Guid> AddMessagingParameter(int domainId, MessagingParametersStorage messagingParameter);

        [OperationContract]
        BusinessResult SetMessagingParameters(int domainId, Guid id, MessagingParametersStorage messagingParameter);

        [OperationContract]
        BusinessResult DeleteMessagingParameters(int domainId, Guid id);
    }
}
