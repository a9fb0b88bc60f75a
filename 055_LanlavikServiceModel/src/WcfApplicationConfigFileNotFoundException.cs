using System;

namespace Lanlavik.ServiceModel
{
    /// <summary>
    /// Exception déclenchée lorsqu'un fichier de configuration d'une application webhost WCF ne peut pas être trouvé.
    /// </summary>
    public class WcfApplicationConfigFileNotFoundException : Exception
    {
        /// <summary>
        /// Constructeur de l'Exception
        /// </summary>
        /// <param name="message">Message détaillé de l'exception</param>
        public WcfApplicationConfigFileNotFoundException(string message) : base(message) { }
    }
}
