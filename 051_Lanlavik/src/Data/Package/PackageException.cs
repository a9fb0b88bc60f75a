/*
 * Single exception type for failures reading or writing a container. The helpers wrap XML,
 * serialization and zip errors in it and keep the original as the inner exception.
 */
using System;
using System.Runtime.Serialization;

namespace Lanlavik.Data.Package
{
    /// <summary>
    /// Erreur de lecture ou d'écriture d'un conteneur.
    /// </summary>
    [Serializable]
    public class PackageException : Exception
    {
        public PackageException(string message)
            : base(message)
        {
        }

        public PackageException(string message, Exception innerException)
            : base(message, innerException)
        {
        }

        protected PackageException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }
    }
}
