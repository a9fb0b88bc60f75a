/*
 * An exception type with no data of its own: each constructor only forwards its message and inner
 * exception to Exception, so the type serves to tell this failure apart.
 */
using System;
using System.Runtime.Serialization;

namespace Lanlavik.Runtime.Remoting
{
#pragma warning disable 1591
    /// <summary>
    /// Exception levée quand le domaine d'application hébergeant l'applicatif distant ne s'initialise pas.
    /// </summary>
    [Serializable]
    public class AppDomainInitializationException : Exception
    {
        public AppDomainInitializationException() { }
        public AppDomainInitializationException(string message) : base(message) { }
        public AppDomainInitializationException(string message, Exception innerException) : base(message, innerException) { }

        /// <summary>
        /// Restores the exception from serialized data, the constructor a Serializable exception
        /// needs to be deserialized.
        /// </summary>
        protected AppDomainInitializationException(SerializationInfo info, StreamingContext context) : base(info, context) { }
    }
#pragma warning restore 1591
}
