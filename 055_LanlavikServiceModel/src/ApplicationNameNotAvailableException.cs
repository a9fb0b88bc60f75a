using System;
namespace Lanlavik.ServiceModel
{
    /// <summary>
    /// Déclenche une exception si l'application a besoin d'un nom pour des services externes, mais que celui-ci n'est pas défini
    /// </summary>
    public class ApplicationNameNotAvailableException : Exception
    {
        /// <summary>
        /// Déclenche une exception si l'application a besoin d'un nom pour des services externes, mais que celui-ci n'est pas défini
        /// </summary>
        /// <param name="message">Message détaillé de l'exception</param>
        public ApplicationNameNotAvailableException(string message) : base(message) { }
    }
}
