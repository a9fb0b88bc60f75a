/*
 * Exception tied to a service type TService limited to IRemotingServiceBase; its parameterless
 * form builds a message naming that type.
 */
using System;
using System.Globalization;
using System.Runtime.Serialization;

namespace Lanlavik.Runtime.Remoting
{
#pragma warning disable 1591
    /// <summary>
    /// Exception levé quand le manager ne contient pas le contract demandé
    /// </summary>
    /// <typeparam name="TService">Définition du service demandé</typeparam>
    [Serializable]
    public class RemotingContractNotExistException<TService> : Exception where TService : IRemotingServiceBase
    {
        public RemotingContractNotExistException(string message) : base(message) { }
        public RemotingContractNotExistException(string message, Exception innerException) : base(message, innerException) { }
        /// <summary>
        /// Invariant culture keeps the message independent of the thread's culture; for a service
        /// type Foo.IBar the message ends with Foo.IBar.
        /// </summary>
        public RemotingContractNotExistException()
            : this(string.Format(CultureInfo.InvariantCulture, "le contract ayant pour type {0} n'existe pas", typeof(TService).ToString())) { }

        /// <summary>
        /// Serialization constructor that lets the [Serializable] exception be rebuilt from
        /// SerializationInfo.
        /// </summary>
        protected RemotingContractNotExistException(SerializationInfo info, StreamingContext context) : base(info, context) { }
    }
#pragma warning restore 1591

}
