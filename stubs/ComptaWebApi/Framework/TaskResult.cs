// Stand-in for the suite's web API client framework (Lanlavik.Compta.Framework.Domain), an outside
// library that no package registry serves: the result of a call, with the errors it reported.
using System.Collections.Concurrent;

namespace Lanlavik.Compta.Framework.Domain.ObjectValues
{
    /// <summary>
    /// Résultat d'un appel d'API web : les erreurs rapportées, aucune en cas de succès.
    /// </summary>
    public class TaskResult
    {
        public ConcurrentBag<TaskError> Errors { get; set; } = new ConcurrentBag<TaskError>();

        public bool HasError
        {
            get { return Errors != null && !Errors.IsEmpty; }
        }

        /// <summary>
        /// Ajoute une erreur au résultat.
        /// </summary>
        public TaskResult AddError(string code, string message)
        {
            Errors.Add(new TaskError { Code = code, Message = new TaskMessage { Value = message } });
            return this;
        }
    }
}
