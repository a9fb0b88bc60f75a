using System;
using System.Runtime.Serialization;
using System.Globalization;

namespace Lanlavik.Net.MultiSender
{
    /// <summary>
    /// Exception class to handle multi-sending errors.
    /// </summary>
    public class MultiSenderException : Exception
    {
        /// <summary>
        /// Constructs a new instance of MultiSenderException with a message.
        /// </summary>
        public MultiSenderException(string message)
            : base(message)
        {
        }
        /// <summary>
        /// Constructs a new instance of MultiSenderException with a message.
        /// </summary>
        public MultiSenderException(string message, params object[] parameters)
            : base(string.Format(CultureInfo.CurrentCulture, message, parameters))
        {
        }
        /// <summary>
        /// Constructs a new instance of MultiSenderException.
        /// </summary>
        public MultiSenderException()
            : base()
        {
        }
        /// <summary>
        /// Constructs a new instance of MultiSenderException with a message.
        /// </summary>
        public MultiSenderException(string message, Exception innerException)
            : base(message, innerException)
        {
        }

        /// <summary>
        /// Constructs a new instance of MultiSenderException from serialized data.
        /// </summary>
        protected MultiSenderException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }
    }
}
