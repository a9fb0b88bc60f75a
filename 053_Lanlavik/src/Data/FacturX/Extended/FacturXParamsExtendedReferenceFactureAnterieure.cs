/*
 * Data contract with Numero and a nullable DateEmission; this shape matches
 * ToReferencedDocumentType(string, DateTime?).
 */
using System;
using System.Runtime.Serialization;

namespace Lanlavik.Data.FacturX.Extended
{
    [DataContract]
    public class FacturXParamsExtendedReferenceFactureAnterieure
    {
        [DataMember]
        public string Numero { get; set; }

        [DataMember]
        public DateTime? DateEmission { get; set; }
    }
}
