using System;

namespace Lanlavik.ServiceModel
{
    /// <summary>
    /// Exception for incoherence for MetaData Activation
    /// </summary>
    public class MetaDataActivationException : Exception
    {
        /// <summary>
        /// Constructor for <cref>MetaDataActivationException</cref>
        /// </summary>
        /// <param name="message">Exception Message</param>
        public MetaDataActivationException(String message) : base(message) { }
    }
}
