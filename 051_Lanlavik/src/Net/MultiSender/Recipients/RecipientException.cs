using System;
using System.Runtime.Serialization;

namespace Lanlavik.Net.MultiSender.Recipients
{
    /// <summary>
    /// Exception class to handle recipient errors.
    /// </summary>
    public class RecipientException : Exception
    {
        /// <summary>
        /// Constructs a new instance of RecipientException with a message.
        /// </summary>
        public RecipientException(string message)
            : base(message)
        {
        }
        /// <summary>
        /// Constructs a new instance of RecipientException with a formatted message.
        /// </summary>
        public RecipientException(string message, params object[] parameters)
            : base(string.Format(System.Globalization.CultureInfo.CurrentCulture, message, parameters))
        {
        }

        /// <summary>
        /// Constructs a new instance of RecipientException.
        /// </summary>
        public RecipientException()
            : base()
        {
        }
        /// <summary>
        /// Constructs a new instance of RecipientException with a message.
        /// </summary>
        public RecipientException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
        /// <summary>
        /// Constructs a new instance of RecipientException from serialized data.
        /// </summary>
        protected RecipientException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }
    }
}
