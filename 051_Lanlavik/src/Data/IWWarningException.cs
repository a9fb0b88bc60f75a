using System;
using System.Runtime.Serialization;

namespace Lanlavik.Data
{
    /// <summary>
    /// Avertissement qui interrompt une opération de l'interface sans être une erreur : l'opération
    /// est abandonnée et son message, s'il n'est pas vide, est montré comme un avertissement.
    /// </summary>
    [Serializable]
    public class IWWarningException : Exception
    {
        public IWWarningException()
        {
        }

        public IWWarningException(string message)
            : base(message)
        {
        }

        public IWWarningException(string message, Exception innerException)
            : base(message, innerException)
        {
        }

        protected IWWarningException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }
    }
}
