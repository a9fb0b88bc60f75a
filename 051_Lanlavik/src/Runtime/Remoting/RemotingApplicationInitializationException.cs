/*
 * An exception type that carries nothing beyond Exception: each constructor only forwards its
 * message and optional inner exception to the base class, so callers can catch this failure by
 * type.
 */
using System;
using System.Runtime.Serialization;

namespace Lanlavik.Runtime.Remoting
{
#pragma warning disable 1591
    /// <summary>
    /// Exception levée quand l'applicatif distant ne s'initialise pas.
    /// </summary>
    [Serializable]
    public class RemotingApplicationInitializationException : Exception
    {
        public RemotingApplicationInitializationException() { }
        public RemotingApplicationInitializationException(string message) : base(message) { }
        public RemotingApplicationInitializationException(string message, Exception innerException) : base(message, innerException) { }

        /// <summary>
        /// Rebuilds the exception from serialized data, which a Serializable exception needs in
        /// order to be deserialized.
        /// </summary>
        protected RemotingApplicationInitializationException(SerializationInfo info, StreamingContext context) : base(info, context) { }
    }
#pragma warning restore 1591
}
