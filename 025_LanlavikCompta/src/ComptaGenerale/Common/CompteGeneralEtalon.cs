/*
 * Reference account record that pairs a Guid identity with an account string, a dossier Guid and
 * an integer domain.
 */
using System;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.Common
{
    [DataContract]
    public class CompteGeneralEtalon
    {
        [DataMember]
        [Lanlavik.Data.Key]
        public Guid Id { get; set; }

        [DataMember]
        public string Compte { get; set; }

        [DataMember]
        public Guid DossierId { get; set; }

        [DataMember]
        public int IdDomaine { get; set; }
    }
}
