using System;

namespace Lanlavik.ServiceModel
{
    /// <summary>
    /// Déclenche une exception lorsque le contrat d'un service n'est pas chargé au sein du Conteneur.
    /// </summary>
    public class ContractNotExistException : Exception
    {
        /// <summary>
        /// Déclenche une exception lorsque le contrat d'un service n'est pas chargé au sein du conteneur.
        /// </summary>
        /// <param name="message">Un message personnalisé indiquant le contrat manquant</param>
        public ContractNotExistException(string message) : base(message) { }
    }
}
