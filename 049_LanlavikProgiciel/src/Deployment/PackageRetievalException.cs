/*
 * A serializable exception that carries an optional message and inner exception, passing both to
 * the base Exception.
 */
using System;
using System.Runtime.Serialization;

namespace Lanlavik.Progiciel.Deployment {
    [Serializable]
    public class PackageRetievalException : Exception {

        public PackageRetievalException() { }
        public PackageRetievalException(string message) : base(message) { }
        public PackageRetievalException(string message, Exception inner) : base(message, inner) { }
        /// <summary>
        /// The serialization runtime calls this to rebuild a deserialized instance; the base
        /// restores its stored state.
        /// </summary>
        protected PackageRetievalException(
        SerializationInfo info,
        StreamingContext context) : base(info, context) { }
    }
}
