using System;
using System.Runtime.Serialization;

namespace Lanlavik.Data.SqlClient
{
    /// <summary>
    /// Erreur critique du serveur SQL (serveur injoignable, connexion perdue...) levée par l'accès aux données.
    /// </summary>
    [Serializable]
    public class SqlCriticalException : Exception
    {
        /// <summary>
        /// Constructeur.
        /// </summary>
        public SqlCriticalException()
        {
        }

        /// <summary>
        /// Constructeur avec message.
        /// </summary>
        public SqlCriticalException(string message)
            : base(message)
        {
        }

        /// <summary>
        /// Constructeur avec message et erreur d'origine.
        /// </summary>
        public SqlCriticalException(string message, Exception innerException)
            : base(message, innerException)
        {
        }

        /// <summary>
        /// Constructeur de désérialisation.
        /// </summary>
        protected SqlCriticalException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }
    }
}
