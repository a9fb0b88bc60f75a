using System;

namespace Lanlavik.ServiceModel
{
    /// <summary>
    /// Exception déclenchée lors d'une communication externe vers une autre application F-lex par exemple.
    /// </summary>
    [Serializable()]
    public class ExternalCommunicationException : System.Exception
    {
        /// <summary>
        /// Exception déclenchée lors d'une communication externe vers une autre application F-lex par exemple.
        /// </summary>
        public ExternalCommunicationException() : base() { }
        /// <summary>
        /// Exception déclenchée lors d'une communication externe vers une autre application F-lex par exemple.
        /// </summary>
        /// <param name="message">
        /// Message vous donnant les informations de l'exception déclenchée
        /// </param>
        public ExternalCommunicationException(string message) : base(message) { }
        /// <summary>
        /// Exception déclenchée lors d'une communication externe vers une autre application F-lex par exemple.
        /// </summary>
        /// <param name="message">
        /// Message vous donnant les informations de l'exception déclenchée
        /// </param>
        /// <param name="innerException">
        /// L'exeption interne avec laquelle cette exception a été déclenchée
        /// </param>
        public ExternalCommunicationException(string message, Exception innerException) : base(message, innerException) { }
        /// <summary>
        /// Exception déclenchée lors d'une communication externe vers une autre application F-lex par exemple.
        /// </summary>
        /// <param name="info">
        /// Infos de sérialisation 
        /// </param>
        /// <param name="context">
        /// Contexte de l'exception
        /// </param>
        protected ExternalCommunicationException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context) { }
    }
}
