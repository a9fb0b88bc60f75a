/*
 * One labelled recap row for the VAT journal detail view. Its debit, credit and HT amounts are
 * nullable, so an absent amount differs from zero.
 */
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs
{
    [DataContract]
    public class RecapConsultationDetailJournalTVAUI
    {
        [DataMember]
        public string Libelle { get; set; }

        [DataMember]
        public decimal? MontantDebit { get; set; }

        [DataMember]
        public decimal? MontantCredit { get; set; }

        [DataMember]
        public decimal? MontantHT { get; set; }
    }
}
