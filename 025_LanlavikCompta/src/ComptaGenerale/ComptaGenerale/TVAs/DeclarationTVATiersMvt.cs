/*
 * Represents one third-party movement included in a VAT declaration. It carries journal and
 * lettering codes, piece, invoice and lettering dates, TTC and other amounts split by debit and
 * credit, an optional encashment mode, an ignore flag and a list of VAT detail rows.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs
{
    [DataContract]
    public class DeclarationTVATiersMvt
    {
        #region Properties

        [DataMember]
        public string CodeJournal { get; set; }

        [DataMember]
        public string CodeLettrage { get; set; }

        [DataMember]
        public Guid CompteId { get; set; }

        [DataMember]
        public DateTime? DateFacture { get; set; }

        [DataMember]
        public DateTime DatePiece { get; set; }

        /// <summary>
        /// DateFacture and DateValeurLettrage are nullable, while DatePiece is not, so only the
        /// piece date always carries a value.
        /// </summary>
        [DataMember]
        public DateTime? DateValeurLettrage { get; set; }

        [DataMember]
        public Guid DeclTVAId { get; set; }

        [DataMember]
        public Guid DossierId { get; set; }

        /// <summary>
        /// Id is the only member carrying KeyAttribute. CompteId, DeclTVAId and DossierId are plain
        /// references.
        /// </summary>
        [DataMember]
        [KeyAttribute]
        public Guid Id { get; set; }

        [DataMember]
        public string LibelleMouvement { get; set; }

        [DataMember]
        public Enumerations.ModeTraitementEncais? ModeTraitementEncais { get; set; }

        [DataMember]
        public decimal? MontantAutreCredit { get; set; }

        [DataMember]
        public decimal? MontantAutreDebit { get; set; }

        [DataMember]
        public decimal? MontantTTCCredit { get; set; }

        [DataMember]
        public decimal? MontantTTCDebit { get; set; }

        /// <summary>
        /// Nullable, so a row can exist without a linked movement id.
        /// </summary>
        [DataMember]
        public Guid? MouvementId { get; set; }

        [DataMember]
        public string NumeroPiece { get; set; }

        [DataMember]
        public bool EstIgnore { get; set; }

        /// <summary>
        /// Uses the fully qualified type name and stays null until a caller assigns a list.
        /// </summary>
        [DataMember]
        public List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.DeclarationTVATiersDetail> ListeTVATiersDetail { get; set; }

        #endregion Properties
    }
}
