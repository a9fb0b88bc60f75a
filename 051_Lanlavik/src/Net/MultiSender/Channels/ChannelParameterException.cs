using System;
using System.Globalization;

namespace Lanlavik.Net.MultiSender.Channels
{
    /// <summary>
    /// Exception class to describe errors of channel's parameters.
    /// </summary>
    public class ChannelParameterException : Exception
    {
        /// <summary>
        /// Set only by the constructors that take a ChannelParameter, and null after the others.
        /// </summary>
        private readonly ChannelParameter _parameter;

        /// <summary>
        /// Gets the parameter (or an inherited class of ChannelParameter) which causes the error.
        /// </summary>
        public ChannelParameter Parameter
        {
            get
            {
                return _parameter;
            }
        }

        /// <summary>
        /// Constructs a new instance of ChannelParameterException with a message.
        /// </summary>
        public ChannelParameterException(ChannelParameter parameter, string message)
            : base(message)
        {
            // The formatted overload also ends here, after formatting the message with the current
            // culture.
            _parameter = parameter;
        }
        /// <summary>
        /// Constructs a new instance of ChannelParameterException with a formatted message.
        /// </summary>
        public ChannelParameterException(ChannelParameter parameter, string message, params object[] parameters)
            : this(parameter, string.Format(CultureInfo.CurrentCulture, message, parameters))
        {
        }

        /// <summary>
        /// Constructs a new instance of ChannelParameterException.
        /// </summary>
        public ChannelParameterException()
            : base()
        {
        }
        /// <summary>
        /// Constructs a new instance of ChannelParameterException with a message.
        /// </summary>
        public ChannelParameterException(string message)
            : base(message)
        {
        }
        /// <summary>
        /// Constructs a new instance of ChannelParameterException with an inner exception.
        /// </summary>
        public ChannelParameterException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }
}
