/*
 * Exception for a failed user authentication. It adds no data beyond the message and the inner
 * exception, so callers can tell it apart only by its type.
 */
using System;
using System.Runtime.Serialization;

namespace Lanlavik.Diagnostics
{
    /// <summary>
    /// Échec de l'authentification de l'utilisateur.
    /// </summary>
    [Serializable]
    public class LanlavikAuthenticationException : Exception
    {
        public LanlavikAuthenticationException()
        {
        }

        public LanlavikAuthenticationException(string message)
            : base(message)
        {
        }

        public LanlavikAuthenticationException(string message, Exception innerException)
            : base(message, innerException)
        {
        }

        /// <summary>
        /// Rebuilds the exception during deserialization, as the Serializable attribute requires.
        /// </summary>
        protected LanlavikAuthenticationException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }
    }
}
