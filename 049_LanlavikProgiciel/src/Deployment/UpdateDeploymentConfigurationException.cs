/*
 * An exception type for update deployment configuration errors that adds no data of its own and
 * passes each message and inner exception to the base Exception.
 */
using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Lanlavik.Progiciel.Deployment
{
    [Serializable()]
    public class UpdateDeploymentConfigurationException : Exception
    {
        public UpdateDeploymentConfigurationException() { }

        public UpdateDeploymentConfigurationException(string message) : base(message) { }

        public UpdateDeploymentConfigurationException(string message, System.Exception inner) : base(message, inner) { }

        /// <summary>
        /// Rebuilds the exception from serialized data through the base constructor, so the
        /// Serializable attribute can round-trip it.
        /// </summary>
        protected UpdateDeploymentConfigurationException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context) { }

    }
}
