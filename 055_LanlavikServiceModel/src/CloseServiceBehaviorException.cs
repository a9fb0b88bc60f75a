using System;

namespace Lanlavik.ServiceModel
{
    /// <summary>
    /// Exception lors de la fermeture du comportement d'un service
    /// </summary>
    public class CloseServiceBehaviorException : Exception
    {
        /// <summary>
        /// Constructeur de l'Exception
        /// </summary>
        public CloseServiceBehaviorException() : base() { }

        /// <summary>
        /// Constructeur de l'exception avec message 
        /// </summary>
        /// <param name="message">Message détaillé de l'exception</param>
        public CloseServiceBehaviorException(string message) : base(message) { }
    }
}
