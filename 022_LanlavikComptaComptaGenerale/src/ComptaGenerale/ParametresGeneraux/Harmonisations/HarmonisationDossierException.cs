/*
 * An exception type that adds no fields, carrying only the base Exception message and optional
 * inner exception.
 */
using System;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Harmonisations
{
    /// <summary>
    /// Together with the protected SerializationInfo constructor, this lets instances be serialized
    /// and rebuilt with their base data.
    /// </summary>
    [Serializable()]
    public class HarmonisationDossierException : Exception
    {
        public HarmonisationDossierException()
            : base()
        { }

        public HarmonisationDossierException(string message)
            : base(message)
        { }

        public HarmonisationDossierException(string message, Exception innerException)
            : base(message, innerException)
        { }

        protected HarmonisationDossierException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        { }
    }
}
