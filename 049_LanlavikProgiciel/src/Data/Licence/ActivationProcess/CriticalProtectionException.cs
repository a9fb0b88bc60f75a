/*
 * Thrown when a refused licence activation leaves only restricted mode; its message joins the
 * refusal resource text with every violation message.
 */
using System;
using System.Runtime.Serialization;

namespace Lanlavik.Progiciel.Data.Licence.ActivationProcess
{
    /// <summary>
    /// Erreur de la protection qui interdit de démarrer l'application.
    /// </summary>
    [Serializable]
    public class CriticalProtectionException : Exception
    {
        public CriticalProtectionException()
        {
        }

        public CriticalProtectionException(string message)
            : base(message)
        {
        }

        public CriticalProtectionException(string message, Exception innerException)
            : base(message, innerException)
        {
        }

        /// <summary>
        /// Lets the serializable exception be rebuilt on deserialization.
        /// </summary>
        protected CriticalProtectionException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }
    }
}
