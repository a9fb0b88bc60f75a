using System;

namespace Lanlavik.ServiceModel
{
    /// <summary>
    /// Exception déclenchée vous indiquant que l'application externe demandée n'a pas géré une exception
    /// </summary>
    public class UnhandledServiceException : Exception
    {
        /// <summary>
        /// Exception déclenchée vous indiquant que l'application externe demandée n'a pas géré une exception
        /// </summary>
        /// <param name="message">Message complet d'information de l'exception déclenchée</param>
        /// <param name="innerException">Exception disponible dans l'application distante.</param>
        public UnhandledServiceException(string message, Exception innerException) : base(message, innerException) { }
    }
}
