/*
 * General ledger account entry that ties an account string to a dossier Guid and an integer
 * domain, identified by its own Guid.
 */
using System;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.Common
{
    [DataContract]
    public class CompteGeneral
    {
        [DataMember]
        public string Compte { get; set; }

        [DataMember]
        [Lanlavik.Data.Key]
        public Guid Id { get; set; }

        [DataMember]
        public int IdDomaine { get; set; }

        [DataMember]
        public Guid DossierId { get; set; }
    }
}
