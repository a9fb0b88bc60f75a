using System;

namespace Lanlavik.ServiceModel
{
    /// <summary>
    /// Exception lorsqu'un fichier de configuration de paramètres d'enregistrement n'est pas trouvé
    /// </summary>
    public class SetupParameterConfigNotFoundException : Exception
    {
        /// <summary>
        /// Constructeur de l'Exception
        /// </summary>
        public SetupParameterConfigNotFoundException() : base() { }

        /// <summary>
        /// Constructeur de l'exception avec message 
        /// </summary>
        /// <param name="message">Message détaillé de l'exception</param>
        public SetupParameterConfigNotFoundException(string message) : base(message) { }
    }
}
