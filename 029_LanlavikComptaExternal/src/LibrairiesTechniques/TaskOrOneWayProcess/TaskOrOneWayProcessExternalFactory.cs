using System;
using Lanlavik.Compta.Common.LibrairiesTechniques;
using Lanlavik.Compta.Common.LibrairiesTechniques.TaskOrOneWayProcess;

namespace Lanlavik.Compta.External.LibrairiesTechniques.TaskOrOneWayProcess
{
    /// <summary>
    /// Factory des task ou oneway process
    /// </summary>
    public class TaskOrOneWayProcessExternalFactory : ITaskOrOneWayProcessFactory
    {
        /// <summary>
        /// Crée une instance d'éxecutable de tâche asynchrone
        /// ou de process unidirectionnel
        /// </summary>
        /// <typeparam name="T">Type de p'objet statusManager</typeparam>
        /// <param name="task">Objet tâche</param>
        /// <param name="processBusinessType">Type métier du process</param>
        /// <param name="statusManager">Gestionnaire de statuts</param>
        /// <returns>Objet éxecutable</returns>
        public ITaskOrOneWayProcessExecutable CreateInstance<T>(T task, ProcessBusinessType processBusinessType, ITaskOrOneWayProcessStatusManager<T> statusManager, object parametresMetier) where T : class, new()
        {
            // No executable is created here, so callers always get null.
            return null;
        }

        /// <summary>
        /// Donne les paramètres du process
        /// </summary>
        /// <typeparam name="T">Type de p'objet statusManager</typeparam>
        /// <param name="task">Objet tâche</param>
        /// <param name="processBusinessType">Type métier du process</param>
        /// <returns>Paramètres du process</returns>
        public object GetParameters<T>(T task, ProcessBusinessType processBusinessType) where T : class, new()
        {
            // Always null; no process parameters are supplied by this factory.
            return null;
        }
    }
}
