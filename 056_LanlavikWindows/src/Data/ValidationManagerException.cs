/*
 * Defines a serializable exception type whose constructors only forward their arguments to
 * Exception; it adds no fields of its own, so the base state is all that is stored and restored.
 */
using System;
using System.Xml.Serialization;

namespace Lanlavik.Windows.Data
{
    [Serializable]
    public class ValidationManagerException : Exception
    {
        public ValidationManagerException()
            : base()
        {

        }

        public ValidationManagerException(string message)
            : base(message)
        {

        }

        public ValidationManagerException(string message, Exception innerException)
            : base(message, innerException)
        {

        }

        #region Constructeur de la classe universelle pour la sérialisation
        /// <summary>
        /// The runtime calls this constructor when deserializing; because Exception implements
        /// ISerializable, the Serializable attribute alone is not enough to rebuild the exception
        /// without it.
        /// </summary>
        protected ValidationManagerException(System.Runtime.Serialization.SerializationInfo info,
           System.Runtime.Serialization.StreamingContext context)
            : base(info, context)
        {
        }
        #endregion
    }
}
