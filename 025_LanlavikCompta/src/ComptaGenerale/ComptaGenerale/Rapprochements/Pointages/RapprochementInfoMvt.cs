/*
 * Holds the reconciliation data of one movement, keyed by Id: an optional reconciliation date, an
 * optional rapprochement Id, and nullable debit and credit amounts; each nullable member stays
 * null when it is not sent.
 */
using System;
using System.Runtime.Serialization;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements.Pointages
{
    [DataContract]
    public class RapprochementInfoMvt
    {
        [DataMember]
        public DateTime? DateRapprochement { get; set; }

        [DataMember]
        [Key]
        public Guid Id { get; set; }

        [DataMember]
        public decimal? MontantCredit { get; set; }

        [DataMember]
        public decimal? MontantDebit { get; set; }

        [DataMember]
        public Guid? RapprochementId { get; set; }
    }
}
