using System;
using System.Globalization;

namespace Lanlavik.Net.MultiSender.Channels
{
    /// <summary>
    /// Exception class to describe invalid value of channels' parameter.
    /// </summary>
    public class InvalidValueChannelParameterException : ChannelParameterException
    {
        /// <summary>
        /// Null after the constructors that take no value. A null invalid value is also stored as
        /// null, so Value alone cannot tell the two apart.
        /// </summary>
        private readonly object _value;
        
        /// <summary>
        /// Gets the invalid value.
        /// </summary>
        public object Value
        {
            get
            {
                return _value;
            }
        }

        /// <summary>
        /// Constructs a new instance of InvalidValueChannelParameterException.
        /// </summary>
        public InvalidValueChannelParameterException(ChannelParameter parameter, object value)
            : base(parameter, string.Format(CultureInfo.CurrentCulture, "{0} is an invalid value for the parameter {1} !", value, parameter.Name))
        {
            // parameter.Name is read while building the message, so parameter must not be null.
            // Under a French culture, a value of 3.5 appears as "3,5" in the message.
            _value = value;
        }
        /// <summary>
        /// Constructs a new instance of InvalidValueChannelParameterException.
        /// </summary>
        public InvalidValueChannelParameterException()
            : base()
        {
        }
        /// <summary>
        /// Constructs a new instance of InvalidValueChannelParameterException with a message.
        /// </summary>
        public InvalidValueChannelParameterException(string message)
            : base(message)
        {
        }
        /// <summary>
        /// Constructs a new instance of InvalidValueChannelParameterException with an inner exception.
        /// </summary>
        public InvalidValueChannelParameterException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }
}
