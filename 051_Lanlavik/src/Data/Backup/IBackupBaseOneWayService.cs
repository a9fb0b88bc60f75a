using System;
using System.ServiceModel;

namespace Lanlavik.Data.Backup
{
    /// <summary>
    /// Service des sauvegardes, opérations sans réponse : le lancement d'un traitement préparé, suivi ensuite par son état.
    /// </summary>
    [ServiceContract]
    public interface IBackupBaseOneWayService
    {
        /// <summary>
        /// Lance le traitement <paramref name="idProcess"/>.
        /// </summary>
        [OperationContract(IsOneWay = true)]
        void StartProcess(Guid idProcess);
    }
}
