using System.Collections.Generic;
using System.ServiceModel;
using Lanlavik.Data;

namespace Lanlavik.Progiciel.Services.Management
{
    /// <summary>
    /// Service d'informations de l'éditeur : messages du tableau de bord destinés au client.
    /// </summary>
    [ServiceContract]
    public interface IBellatroInfoServiceV1
    {
        /// <summary>
        /// Messages du tableau de bord pour le client, le domaine et l'application décrits.
        /// </summary>
        [OperationContract]
        SimpleBusinessResult<IList<DashBoardMessageV1>> GetMessages(RequestFrameworkInfosV1 frameworkInfos, RequestApplicationInfosV1 applicationInfos);
    }
}
