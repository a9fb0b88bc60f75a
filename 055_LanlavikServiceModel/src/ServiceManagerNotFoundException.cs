using System;

namespace Lanlavik.ServiceModel
{
    /// <summary>
    /// Exception lorsqu'un pivot de service n'est pas trouvé
    /// </summary>
    public class ServiceManagerNotFoundException : Exception
    {
        /// <summary>
        /// Constructeur de l'Exception
        /// </summary>
        public ServiceManagerNotFoundException() : base() { }

        /// <summary>
        /// Constructeur de l'exception avec message 
        /// </summary>
        /// <param name="message">Message détaillé de l'exception</param>
        public ServiceManagerNotFoundException(string message) : base(message) { }
    }
}
