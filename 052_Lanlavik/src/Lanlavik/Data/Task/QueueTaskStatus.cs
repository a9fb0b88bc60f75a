namespace Lanlavik.Data.Task
{
    /// <summary>
    /// État d'une tâche de la file d'attente.
    /// </summary>
    public enum QueueTaskStatus
    {
        /// <summary>
        /// En attente d'exécution.
        /// </summary>
        Waiting,

        /// <summary>
        /// En cours d'exécution.
        /// </summary>
        Running
    }
}
