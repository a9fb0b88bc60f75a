/*
 * Exception signalling that a described property has no PropertyInfo; it follows the usual
 * exception constructor set, and the parameterless form supplies a fixed default message.
 */
using System;
using System.Runtime.Serialization;

namespace Lanlavik.ComponentModel.Exceptions
{
    /// <summary>
    /// La propriété décrite n'a pas de PropertyInfo.
    /// </summary>
    [Serializable]
    public class PropertyInfoNotFoundException : Exception
    {
        public PropertyInfoNotFoundException()
            : base("La propriété décrite n'a pas de PropertyInfo.")
        {
        }

        public PropertyInfoNotFoundException(string message)
            : base(message)
        {
        }

        /// <summary>
        /// Deserialization constructor that goes with the Serializable attribute.
        /// </summary>
        protected PropertyInfoNotFoundException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }
    }
}
