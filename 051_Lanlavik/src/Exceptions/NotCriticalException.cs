/*
 * Exception type for errors the code treats as not grave; it offers the usual Exception
 * constructors so it can carry a message, wrap a cause and be rebuilt from serialized data.
 */
using System;
using System.Runtime.Serialization;

namespace Lanlavik.Exceptions
{
    /// <summary>
    /// Erreur sans gravité : le traitement peut continuer après l'avoir signalée.
    /// </summary>
    [Serializable]
    public class NotCriticalException : Exception
    {
        public NotCriticalException()
        {
        }

        public NotCriticalException(string message)
            : base(message)
        {
        }

        public NotCriticalException(string message, Exception innerException)
            : base(message, innerException)
        {
        }

        /// <summary>
        /// Used when the exception is deserialized.
        /// </summary>
        protected NotCriticalException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }
    }
}
