using System.Runtime.Serialization;

namespace Lanlavik.Progiciel.Domain
{
    /// <summary>
    /// Demande des tâches de la file d'attente à exécuter.
    /// </summary>
    [DataContract]
    public class GetQueueTasksToExecuteParameters
    {
    }
}
