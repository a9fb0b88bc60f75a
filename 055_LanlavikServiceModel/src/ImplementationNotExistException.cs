using System;

namespace Lanlavik.ServiceModel
{
    /// <summary>
    /// Déclenche une exception lorsque l'implémentation d'un service n'est pas chargée au sein du Conteneur.
    /// </summary>
    public class ImplementationNotExistException : Exception
    {
        /// <summary>
        /// Déclenche une exception si l'implémentation d'un service n'était pas chargée au sein du conteneur.
        /// </summary>
        /// <param name="message">Un message personnalisé indiquant l'implémentation manquante</param>
        public ImplementationNotExistException(string message) : base(message) { }
    }
}
