using System;

namespace Lanlavik.ServiceModel
{
    /// <summary>
    /// Déclenche une exception si une implémentation du service est déjà chargée au sein du conteneur. 
    /// Cela peut être le cas si on référence à la fois la version <c>Server</c> et la version <c>Client</c> du même service 
    /// </summary>
    public class ImplementationAlreadyExistException : Exception
    {
        /// <summary>
        /// Déclenche une exception si une implémentation du service est déjà chargée au sein du conteneur.
        /// </summary>
        /// <param name="message">Un message personnalisé indiquant l'implémentation à la source de l'exception</param>
        public ImplementationAlreadyExistException(string message) : base(message) { }
    }
}
