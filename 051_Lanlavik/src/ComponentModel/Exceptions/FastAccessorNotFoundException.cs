/*
 * Exception signalling that a described property has no fast accessor; it follows the usual
 * exception constructor set, and the parameterless form supplies a fixed default message.
 */
using System;
using System.Runtime.Serialization;

namespace Lanlavik.ComponentModel.Exceptions
{
    /// <summary>
    /// La propriété décrite n'a pas d'accès rapide.
    /// </summary>
    [Serializable]
    public class FastAccessorNotFoundException : Exception
    {
        public FastAccessorNotFoundException()
            : base("La propriété décrite n'a pas d'accès rapide.")
        {
        }

        public FastAccessorNotFoundException(string message)
            : base(message)
        {
        }

        /// <summary>
        /// Deserialization constructor that goes with the Serializable attribute.
        /// </summary>
        protected FastAccessorNotFoundException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }
    }
}
