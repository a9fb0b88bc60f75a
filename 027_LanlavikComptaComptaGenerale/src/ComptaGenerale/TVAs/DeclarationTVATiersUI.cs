/*
 * For one account, holds four non-nullable decimals: HT and TVA amounts marked NonEncais, each
 * split into credit and debit. Amounts that are never set serialize as zero.
 */
using System;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs
{
    [DataContract]
    public class DeclarationTVATiersUI
    {
        [DataMember]
        public Guid CompteId { get; set; }

        [DataMember]
        public decimal MontantHTCreditNonEncais { get; set; }

        [DataMember]
        public decimal MontantHTDebitNonEncais { get; set; }
        
        [DataMember]
        public decimal MontantTVACreditNonEncais { get; set; }

        [DataMember]
        public decimal MontantTVADebitNonEncais { get; set; }
    }
}
