using System.ServiceModel;
using Lanlavik.ServiceModel;

namespace Lanlavik.Compta.Common.LibrairiesTechniques.TaskOrOneWayProcess
{
    /// <summary>
    /// Service d'exécution des tâches en file d'attente, appelé sans attendre de réponse
    /// </summary>
    [ServiceContract]
    public interface ITaskOneWayService : IServiceBase
    {
        /// <summary>
        /// Place la tâche du contexte donné dans la file d'exécution du serveur
        /// </summary>
        [OperationContract(IsOneWay = true)]
        void ExecuteQueueTask(COTaskContext taskContext);
    }
}
