using System;

namespace Lanlavik.ServiceModel
{
    /// <summary>
    /// Exception déclenchée lors d'une communication externe vers une autre application F-lex par exemple mais où aucune application externe
    /// actuellement liée au serveur courant ne peut être trouvée.
    /// </summary>
    [Serializable]
    public class NoExternalApplicationFoundException : ExternalCommunicationException
    {
        /// <summary>
        /// Exception déclenchée lors d'une communication externe où aucune application externe n'est configurée.
        /// </summary>
        public NoExternalApplicationFoundException() : base() { }
        /// <summary>
        /// Exception déclenchée lors d'une communication externe vers une autre application F-lex par exemple mais où aucune application externe
        /// actuellement liée au serveur courant ne peut être trouvée.
        /// </summary>
        /// <param name="message">
        /// Message vous donnant les informations de l'exception déclenchée
        /// </param>
        public NoExternalApplicationFoundException(string message) : base(message) { }
        /// <summary>
        /// Exception déclenchée lors d'une communication externe vers une autre application F-lex par exemple mais où aucune application externe
        /// actuellement liée au serveur courant ne peut être trouvée.
        /// </summary>
        /// <param name="message">
        /// Message vous donnant les informations de l'exception déclenchée
        /// </param>
        /// <param name="innerException">
        /// L'exeption interne avec laquelle cette exception a été déclenchée
        /// </param>
        public NoExternalApplicationFoundException(string message, Exception innerException) : base(message, innerException) { }
        /// <summary>
        /// Exception déclenchée lors d'une communication externe vers une autre application F-lex par exemple mais où aucune application externe
        /// actuellement liée au serveur courant ne peut être trouvée.
        /// </summary>
        /// <param name="info">
        /// Infos de sérialisation 
        /// </param>
        /// <param name="context">
        /// Contexte de l'exception
        /// </param>
        protected NoExternalApplicationFoundException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context) { }
    }
}
