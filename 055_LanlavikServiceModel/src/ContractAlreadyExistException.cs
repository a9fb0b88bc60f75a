using System;

namespace Lanlavik.ServiceModel
{
    /// <summary>
    /// Déclenche une exception si un contrat d'un service est déjà chargé au sein du conteneur. 
    /// Cela peut être le cas si on référence à plus d'une fois la même dll de contrat
    /// </summary>
    public class ContractAlreadyExistException : Exception
    {
        /// <summary>
        /// Déclenche une exception si un contrat d'un service est déjà chargé au sein du conteneur.
        /// </summary>
        /// <param name="message">Un message personnalisé indiquant les éléments déposés en double</param>
        public ContractAlreadyExistException(string message) : base(message) { }
    }
}
