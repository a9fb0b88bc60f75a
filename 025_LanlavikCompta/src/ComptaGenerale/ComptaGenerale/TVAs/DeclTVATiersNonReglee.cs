/*
 * Holds per-VAT-code amounts split into HT and VAT, debit and credit, for both regularisation and
 * "Pre" values. It also carries a rate, a VAT id and an ignore flag. The summary marks it as not
 * persisted.
 */
using System;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs
{
    /// <summary>
    /// Table non persistante
    /// </summary>
    [DataContract]
    public class DeclTVATiersNonReglee
    {
        #region Propriétés

        [DataMember]
        public string CodeTVA { get; set; }

        [DataMember]
        public string LibelleTVA { get; set; }

        /// <summary>
        /// All amount members are nullable, which keeps a missing value (null) distinct from a real
        /// zero.
        /// </summary>
        [DataMember]
        public decimal? MtHTRegulCredit { get; set; }

        [DataMember]
        public decimal? MtHTRegulDebit { get; set; }

        [DataMember]
        public decimal? MtTVARegulCredit { get; set; }

        [DataMember]
        public decimal? MtTVARegulDebit { get; set; }

        [DataMember]
        public decimal? MtHtDebitPre { get; set; }

        [DataMember]
        public decimal? MtHtCreditPre { get; set; }

        [DataMember]
        public decimal? MtTVADebitPre { get; set; }

        [DataMember]
        public decimal? MtTVACreditPre { get; set; }

        [DataMember]
        public decimal? TauxTVA { get; set; }

        [DataMember]
        public Guid TvaId { get; set; }

        /// <summary>
        /// Non-nullable, so it reads as false whenever it is not set.
        /// </summary>
        [DataMember]
        public bool EstIgnore { get; set; }

        #endregion Propriétés
    }
}
