using System;

namespace Lanlavik.ServiceModel
{
    /// <summary>
    /// Exception déclenchée lors d'une communication externe vers une autre application F-lex par exemple mais où aucune application externe
    /// actuellement liée au serveur courant ne répond.
    /// </summary>
    [Serializable]
    public class NoExternalApplicationRespondingException : ExternalCommunicationException
    {
        /// <summary>
        /// Exception déclenchée lors d'une communication externe où les applications externes potentielles ne sont pas disponible en ligne.
        /// </summary>
        public NoExternalApplicationRespondingException() : base() { }
        /// <summary>
        /// Exception déclenchée lors d'une communication externe vers une autre application F-lex par exemple mais où aucune application externe
        /// actuellement liée au serveur courant ne répond.
        /// </summary>
        /// <param name="message">
        /// Message vous donnant les informations de l'exception déclenchée
        /// </param>
        public NoExternalApplicationRespondingException(string message) : base(message) { }
        /// <summary>
        /// Exception déclenchée lors d'une communication externe vers une autre application F-lex par exemple mais où aucune application externe
        /// actuellement liée au serveur courant ne répond.
        /// </summary>
        /// <param name="message">
        /// Message vous donnant les informations de l'exception déclenchée
        /// </param>
        /// <param name="innerException">
        /// L'exeption interne avec laquelle cette exception a été déclenchée
        /// </param>
        public NoExternalApplicationRespondingException(string message, Exception innerException) : base(message, innerException) { }
        /// <summary>
        /// Exception déclenchée lors d'une communication externe vers une autre application F-lex par exemple mais où aucune application externe
        /// actuellement liée au serveur courant ne répond.
        /// </summary>
        /// <param name="info">
        /// Infos de sérialisation 
        /// </param>
        /// <param name="context">
        /// Contexte de l'exception
        /// </param>
        protected NoExternalApplicationRespondingException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context) { }
    }
}
