namespace Lanlavik.Compta.Common.LibrairiesTechniques.TaskOrOneWayProcess
{
    /// <summary>
    /// Fabrique des exécutables de tâche asynchrone ou de process unidirectionnel
    /// </summary>
    public interface ITaskOrOneWayProcessFactory
    {
        /// <summary>
        /// Crée une instance d'exécutable de tâche asynchrone ou de process unidirectionnel
        /// </summary>
        /// <typeparam name="T">Type de l'objet du gestionnaire de statuts</typeparam>
        /// <param name="task">Objet tâche</param>
        /// <param name="processBusinessType">Type métier du process</param>
        /// <param name="statusManager">Gestionnaire de statuts</param>
        /// <param name="parametresMetier">Paramètres métier</param>
        ITaskOrOneWayProcessExecutable CreateInstance<T>(T task, ProcessBusinessType processBusinessType, ITaskOrOneWayProcessStatusManager<T> statusManager, object parametresMetier) where T : class, new();

        /// <summary>
        /// Donne les paramètres du process
        /// </summary>
        /// <typeparam name="T">Type de l'objet du gestionnaire de statuts</typeparam>
        /// <param name="task">Objet tâche</param>
        /// <param name="processBusinessType">Type métier du process</param>
        object GetParameters<T>(T task, ProcessBusinessType processBusinessType) where T : class, new();
    }
}
