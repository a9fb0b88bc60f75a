using System;

namespace Lanlavik.Exceptions
{
    /// <summary>
    /// Arguments d'un événement qui signale une exception.
    /// </summary>
    public class ExceptionEventArgs : EventArgs
    {
        public ExceptionEventArgs(Exception exception)
        {
            Exception = exception;
        }

        /// <summary>
        /// Exception signalée.
        /// </summary>
        public Exception Exception { get; private set; }
    }
}
