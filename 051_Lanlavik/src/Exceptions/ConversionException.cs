/*
 * Exception raised when a value cannot be converted. It offers the usual constructors, taking no
 * argument, a message, or a message with an inner cause, and it can be serialized.
 */
using System;
using System.Runtime.Serialization;

namespace Lanlavik.Exceptions
{
    /// <summary>
    /// Une valeur n'a pas pu être convertie.
    /// </summary>
    [Serializable]
    public class ConversionException : Exception
    {
        public ConversionException()
        {
        }

        public ConversionException(string message)
            : base(message)
        {
        }

        public ConversionException(string message, Exception innerException)
            : base(message, innerException)
        {
        }

        /// <summary>
        /// Rebuilds the exception from serialized data, which serialization of a [Serializable]
        /// exception needs.
        /// </summary>
        protected ConversionException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }
    }
}
