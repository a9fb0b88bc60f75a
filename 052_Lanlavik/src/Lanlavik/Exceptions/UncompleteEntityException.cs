/*
 * Exception for an entity found with a null property. The two-string constructor builds the
 * message as entity, a dot, property, then = null; for property Name and entity Client it reads
 * Client.Name = null.
 */
using System;
using System.Runtime.Serialization;

namespace Lanlavik.Exceptions
{
    [Serializable]
    public class UncompleteEntityException : InvalidOperationException
    {
        #region Constructeurs

        public UncompleteEntityException() : base()
        { }

        public UncompleteEntityException(String message) : base(message)
        { }

        public UncompleteEntityException(String message, Exception innerException)
            : base(message, innerException)
        { }

        /// <summary>
        /// Lets this Serializable exception be rebuilt from serialized data through the base
        /// exception.
        /// </summary>
        protected UncompleteEntityException(SerializationInfo info, StreamingContext contex) : base(info, contex)
        { }
        /// <param name="property">Nom de la propriété à null</param>
        /// <param name="entity">Nom de l'entité</param>
        public UncompleteEntityException(String property, String entity) :base(entity + "." + property + " = null")
        {

        }
        #endregion
    }
}
