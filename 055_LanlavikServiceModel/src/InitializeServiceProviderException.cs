using System;

namespace Lanlavik.ServiceModel
{
    /// <summary>
    /// Exception déclenchée lors d'une tentative d'accès à un service depuis un fournisseur de service non initialisé
    /// </summary>
    public class InitializeServiceProviderException : Exception
    {
        /// <summary>
        /// Exception déclenchée lors d'une tentative d'accès à un service depuis un fournisseur de service non initialisé
        /// </summary>
        /// <param name="message">Un message informant l'utilisateur de l'erreur ayant provoqué l'exception</param>
        public InitializeServiceProviderException(string message) : base(message) { }
    }
}
