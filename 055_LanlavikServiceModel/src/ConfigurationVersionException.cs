using System;

namespace Lanlavik.ServiceModel
{
    /// <summary>
    /// Exception déclenchée vous indiquant que l'application externe demandée n'est pas en la bonne version
    /// </summary>
    public class ConfigurationVersionException : Exception
    {
        /// <summary>
        /// Exception déclenchée vous indiquant que l'application externe demandée n'est pas en la bonne version
        /// </summary>
        /// <param name="message">Message complet d'information de l'exception déclenchée</param>
        public ConfigurationVersionException(string message) : base(message) { }
    }
}
