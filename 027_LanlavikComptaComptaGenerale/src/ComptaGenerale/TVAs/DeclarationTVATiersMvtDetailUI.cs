/*
 * Serialised as a DataContract, it holds the detail of one movement behind a tiers VAT return. It
 * holds journal and lettrage codes, the account and dossier, the piece, invoice and lettrage value
 * dates, the return, tiers-detail and movement ids, the label, an encashment treatment mode, debit
 * and credit splits of the HT, TVA, TTC and other amounts, a VAT rate and an ignore flag.
 */
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Enumerations;
using System;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs
{
    [DataContract]
    public class DeclarationTVATiersMvtDetailUI
    {
        [DataMember]
        public string CodeJournal { get; set; }

        [DataMember]
        public string CodeLettrage { get; set; }

        [DataMember]
        public Guid CompteId { get; set; }

        [DataMember]
        public DateTime? DateFacture { get; set; }

        [DataMember]
        public DateTime  DatePiece { get; set; }

        [DataMember]
        public DateTime? DateValeurLettrage { get; set; }

        /// <summary>
        /// DeclTVAId, DeclTVATiersDetailId and DeclTVATiersMvtId are required Guids, while
        /// MouvementId and TVAId further down are nullable.
        /// </summary>
        [DataMember]
        public Guid DeclTVAId { get; set; }

        [DataMember]
        public Guid DeclTVATiersDetailId { get; set; }

        [DataMember]
        public Guid DeclTVATiersMvtId { get; set; }

        [DataMember]
        public Guid DossierId { get; set; }

        [DataMember]
        public string LibelleMouvement { get; set; }

        [DataMember]
        public ModeTraitementEncais? ModeTraitementEncais { get; set; }

        /// <summary>
        /// Every amount is a nullable decimal split into a Credit and a Debit member, so a missing
        /// side stays null rather than 0.
        /// </summary>
        [DataMember]
        public decimal? MontantAutreCredit { get; set; }

        [DataMember]
        public decimal? MontantAutreDebit { get; set; }

        [DataMember]
        public decimal? MontantHTCredit { get; set; }

        [DataMember]
        public decimal? MontantHTDebit { get; set; }

        [DataMember]
        public decimal? MontantTTCCredit { get; set; }

        [DataMember]
        public decimal? MontantTTCDebit { get; set; }

        [DataMember]
        public decimal? MontantTVACredit { get; set; }

        [DataMember]
        public decimal? MontantTVADebit { get; set; }

        [DataMember]
        public Guid? MouvementId { get; set; }

        [DataMember]
        public string NumeroPiece { get; set; }

        [DataMember]
        public decimal? TauxTVA { get; set; }

        [DataMember]
        public Guid? TVAId { get; set; }

        [DataMember]
        public bool EstIgnore { get; set; }
    }
}
