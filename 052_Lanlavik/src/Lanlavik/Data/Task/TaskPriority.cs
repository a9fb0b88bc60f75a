namespace Lanlavik.Data.Task
{
    /// <summary>
    /// Priorité d'une tâche planifiée.
    /// </summary>
    public enum TaskPriority
    {
        Normal
    }
}
