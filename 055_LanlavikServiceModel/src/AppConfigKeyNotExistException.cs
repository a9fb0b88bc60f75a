using System;

namespace Lanlavik.ServiceModel
{
    /// <summary>
    /// Déclenche une exception lorsque la clé de configuration demandée n'existe pas.
    /// </summary>
    public class AppConfigKeyNotExistException : Exception
    {
        /// <summary>
        /// Déclenche une exception lorsque la clé de configuration demandée n'existe pas.
        /// </summary>
        /// <param name="message">Un message personnalisé indiquant la clé demandée</param>
        public AppConfigKeyNotExistException(string message) : base(message) { }
    }
}
