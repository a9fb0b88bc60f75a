/*
 * Smallest IMvtLettrage class: it holds a key Id, a modification date, an optional piece date and
 * a decimal Solde, all as auto-properties that are serialized as data members.
 */
using System;
using System.Runtime.Serialization;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements.Lettrages
{
    [DataContract]
    public class LettrageManuelMvt : IMvtLettrage
    {
        [DataMember]
        [Key]
        public Guid Id { get; set; }

        [DataMember]
        public DateTime DateModification { get; set; }

        [DataMember]
        public DateTime? DatePiece { get; set; }

        [DataMember]
        public decimal Solde { get; set; }
    }
}
