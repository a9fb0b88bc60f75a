/*
 * Exception for a value, typically an enum value, that the code does not handle. Besides the
 * standard constructors, one constructor builds the message from the value itself.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Runtime.Serialization;

namespace Lanlavik.Exceptions
{
    [Serializable]
    public class EnumException : InvalidOperationException
    {
        #region Constructeurs

        public EnumException() : base()
        { }

        public EnumException(String message) : base(message)
        { }

        public EnumException(String message, Exception innerException)
            : base(message, innerException)
        { }

        protected EnumException(SerializationInfo info, StreamingContext contex) : base(info, contex)
        { }

        /// <summary>
        /// The message gives the value, its short type name and its full type name, formatted with
        /// the current culture. The value must not be null, since GetType is called on it.
        /// </summary>
        public EnumException(Object eValeurNonGeree)
            : base(string.Format(CultureInfo.CurrentCulture,
                                 "La valeur {0} n'est pas géréé pour {1}." + Environment.NewLine + "Type complet : {2}.",
                                 eValeurNonGeree, eValeurNonGeree.GetType().Name, eValeurNonGeree.GetType().FullName))
        { }
        #endregion
    }
}
