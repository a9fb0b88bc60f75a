using System;

namespace Lanlavik.Logging
{
    /// <summary>
    /// Contrat que doit satisfaire un loggeur
    /// </summary>
    public interface ILogger : IDisposable
    {
        /// <summary>
        /// Log une information
        /// </summary>
        /// <param name="message">Le message à loguer</param>
        /// <param name="parameters">Liste des paramètres nécessaires au logging</param>
        void Write(string message, params object[] parameters);
    }
}
