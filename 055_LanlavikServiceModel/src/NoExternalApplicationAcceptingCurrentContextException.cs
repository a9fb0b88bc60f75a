using System;

namespace Lanlavik.ServiceModel
{
    /// <summary>
    /// Exception déclenchée lors d'une communication externe vers une autre application F-lex par exemple mais où aucune application externe
    /// actuellement liée au serveur courant accepte le contexte actuel.
    /// </summary>
    [Serializable]
    public class NoExternalApplicationAcceptingCurrentContextException : ExternalCommunicationException
    {
        /// <summary>
        /// Exception déclenchée lors d'une communication externe où aucune application disponible n'accèpte le contexte courant
        /// </summary>
        public NoExternalApplicationAcceptingCurrentContextException() : base() { }
        /// <summary>
        /// Exception déclenchée lors d'une communication externe vers une autre application F-lex par exemple mais où aucune application externe
        /// actuellement liée au serveur courant accepte le contexte actuel.
        /// </summary>
        /// <param name="message">
        /// Message vous donnant les informations de l'exception déclenchée
        /// </param>
        public NoExternalApplicationAcceptingCurrentContextException(string message) : base(message) { }
        /// <summary>
        /// Exception déclenchée lors d'une communication externe vers une autre application F-lex par exemple mais où aucune application externe
        /// actuellement liée au serveur courant accepte le contexte actuel.
        /// </summary>
        /// <param name="message">
        /// Message vous donnant les informations de l'exception déclenchée
        /// </param>
        /// <param name="innerException">
        /// L'exeption interne avec laquelle cette exception a été déclenchée
        /// </param>
        public NoExternalApplicationAcceptingCurrentContextException(string message, Exception innerException) : base(message, innerException) { }
        /// <summary>
        /// Exception déclenchée lors d'une communication externe vers une autre application F-lex par exemple mais où aucune application externe
        /// actuellement liée au serveur courant accepte le contexte actuel.
        /// </summary>
        /// <param name="info">
        /// Infos de sérialisation 
        /// </param>
        /// <param name="context">
        /// Contexte de l'exception
        /// </param>
        protected NoExternalApplicationAcceptingCurrentContextException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context) { }
    }
}
