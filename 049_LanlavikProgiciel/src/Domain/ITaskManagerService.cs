using System;
using System.Collections.Generic;
using System.ServiceModel;
using Lanlavik.Data;
using Lanlavik.Data.Task;
using Lanlavik.ServiceModel;

namespace Lanlavik.Progiciel.Domain
{
    /// <summary>
    /// Service de la file d'attente des tâches : remise des tâches à exécuter et purge des tâches
    /// abandonnées.
    /// </summary>
    [ServiceContract]
    [StandardFaults]
    public interface ITaskManagerService : IServiceBase
    {
        /// <summary>
        /// Prend pour l'exécutant demandé les tâches en attente à exécuter.
        /// </summary>
        [OperationContract]
        BusinessResult<IEnumerable<QueueTaskDescription>> GetQueueTasksToExecute(GetQueueTasksToExecuteParameters parameters);

        /// <summary>
        /// Purge les tâches en cours de l'exécutant donné.
        /// </summary>
        [OperationContract]
        void PurgeRunningQueueTask(Guid ownerId);

        /// <summary>
        /// Purge les tâches en attente depuis plus de <paramref name="purgeTime"/> minutes.
        /// </summary>
        [OperationContract]
        void PurgeWaitingQueueTask(int purgeTime);
    }
}
