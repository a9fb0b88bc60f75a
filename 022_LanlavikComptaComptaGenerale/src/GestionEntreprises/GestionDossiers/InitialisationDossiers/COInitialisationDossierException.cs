/*
 * Exception subclass that adds no state of its own; each constructor passes its message, inner
 * exception or serialization data to the base Exception.
 */
using System;

namespace Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.InitialisationDossiers
{
    public class COInitialisationDossierException : Exception
    {
        public COInitialisationDossierException() { }
        public COInitialisationDossierException(string message) : base(message) { }
        /// <summary>
        /// Deserialization constructor that lets the base Exception restore its stored fields from
        /// SerializationInfo.
        /// </summary>
        protected COInitialisationDossierException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context) { }
        public COInitialisationDossierException(string message, Exception innerException) : base(message, innerException) { }
    }
}
