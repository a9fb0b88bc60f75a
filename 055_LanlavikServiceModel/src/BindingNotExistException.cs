using System;

namespace Lanlavik.ServiceModel
{
    /// <summary>
    /// Exception lorsqu'un contrat demande un protocole non souhaité par un adaptateur
    /// </summary>
    public class BindingNotExistException : Exception
    {
        /// <summary>
        /// Constructeur de l'Exception
        /// </summary>
        public BindingNotExistException() : base() { }

        /// <summary>
        /// Constructeur de l'exception avec message 
        /// </summary>
        /// <param name="message">Message détaillé de l'exception</param>
        public BindingNotExistException(string message) : base(message) { }
    }
}
