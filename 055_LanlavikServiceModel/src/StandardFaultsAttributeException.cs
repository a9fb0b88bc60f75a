using System;

namespace Lanlavik.ServiceModel
{
    /// <summary>
    /// Exception for an incoherence usage of StandardFaultAccessAttribute on Services methods
    /// </summary>
    public class StandardFaultsAttributeException : Exception
    {
        /// <summary>
        /// Exception for an incoherence usage of StandardFaultAccessAttribute on Operation Contract method
        /// </summary>
        /// <param name="message">explains current incoherence </param>
        public StandardFaultsAttributeException(String message) : base(message) { }
    }
}
