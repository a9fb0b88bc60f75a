using Lanlavik.Data;

namespace Lanlavik.Compta.Common.LibrairiesTechniques.TaskOrOneWayProcess
{
    /// <summary>
    /// Interface générique du Manager d'exécution de CommandLine, tâche ou WorkStep, OneWayProcess
    /// </summary>
    /// <typeparam name="T">A renseigner</typeparam>
    public interface ITaskOrOneWayProcessManager<T> where T : class, new()
    {
        /// <summary>
        /// Obtient et définit le manager qui va centraliser les messages 
        /// et le contrôle au log des OneWayProcesss/Batch/CommandLine/tache de traitement de l'utilisateur ou du prestataire 
        /// </summary>
        /// <value>
        ///     <see cref="ITaskOrOneWayProcessStatusManager{T}" />
        /// </value>
        ITaskOrOneWayProcessStatusManager<T> StatusManager { get; set; }
    }
}
