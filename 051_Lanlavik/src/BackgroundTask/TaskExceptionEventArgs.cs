using System;

namespace Lanlavik.BackgroundTask
{
    /// <summary>
    /// Exception survenue dans une tâche de fond.
    /// </summary>
    public class TaskExceptionEventArgs : EventArgs
    {
        public TaskExceptionEventArgs(Exception exception, int threadId, string message)
        {
            Exception = exception;
            ThreadId = threadId;
            Message = message;
        }

        /// <summary>
        /// Exception survenue.
        /// </summary>
        public Exception Exception { get; private set; }

        /// <summary>
        /// Identifiant du thread de la tâche.
        /// </summary>
        public int ThreadId { get; private set; }

        /// <summary>
        /// Message complémentaire.
        /// </summary>
        public string Message { get; private set; }
    }
}
