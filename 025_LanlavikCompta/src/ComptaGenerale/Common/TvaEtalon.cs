/*
 * VAT reference record with a Guid identity, an integer domain, a dossier Guid, and the VAT value
 * held as a string.
 */
using System;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.Common
{
    [DataContract]
    public class TvaEtalon
    {
        [DataMember]
        [Lanlavik.Data.Key]
        public Guid Id { get; set; }

        [DataMember]
        public int IdDomaine { get; set; }

        [DataMember]
        public Guid DossierId { get; set; }

        [DataMember]
        public string Tva { get; set; }
    }
}
