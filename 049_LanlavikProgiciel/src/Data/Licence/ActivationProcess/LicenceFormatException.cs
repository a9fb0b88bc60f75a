using System;
using System.Runtime.Serialization;

namespace Lanlavik.Progiciel.Data.Licence.ActivationProcess
{
    /// <summary>
    /// Flux de licence illisible : ce n'est pas une licence du format attendu.
    /// </summary>
    [Serializable]
    public class LicenceFormatException : Exception
    {
        public LicenceFormatException()
        {
        }

        public LicenceFormatException(string message)
            : base(message)
        {
        }

        public LicenceFormatException(string message, Exception innerException)
            : base(message, innerException)
        {
        }

        protected LicenceFormatException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }
    }
}
