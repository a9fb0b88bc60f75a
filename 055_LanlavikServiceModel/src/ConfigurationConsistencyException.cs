using System;

namespace Lanlavik.ServiceModel
{
    /// <summary>
    /// Exception déclenchée lors du changement d'un paramétrage vous indiquant
    /// que les applications liées à l'application actuellement instanciée ne sont plus cohérente.
    /// </summary>
    public class ConfigurationConsistencyException : Exception
    {
        /// <summary>
        /// Exception déclenchée vous indiquant que les applications liées à l'application actuellement
        /// instanciée ne sont plus cohérente.
        /// </summary>
        /// <param name="message">Un message complet de description de l'exception déclenchée</param>
        public ConfigurationConsistencyException(string message) : base(message) { }
    }
}
