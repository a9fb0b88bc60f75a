/*
 * Exception type offering the standard constructor set (none, message, message with inner
 * exception, and serialization) so it can be raised and carried across serialization boundaries.
 */
using System;
using System.Runtime.Serialization;

namespace Lanlavik.Data.Merge
{
    [Serializable]
    public class SoftwareNotInstalledException : Exception
    {
        public SoftwareNotInstalledException() { }

        public SoftwareNotInstalledException(string message)
            : base(message) { }

        /// <summary>
        /// Used by runtime deserialization to rebuild the exception, together with the Serializable
        /// attribute.
        /// </summary>
        protected SoftwareNotInstalledException(SerializationInfo info,
            StreamingContext context)
            : base(info, context) { }

        public SoftwareNotInstalledException(string message, Exception innerException)
            : base(message, innerException) { }
    }
}
