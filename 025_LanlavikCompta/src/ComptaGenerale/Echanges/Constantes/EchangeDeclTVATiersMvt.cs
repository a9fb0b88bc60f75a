/*
 * Describes the DeclTVATiersMvt exchange table. Each virtual getter returns a newly constructed
 * DataColumn, so every read yields an unattached column ready to be added to a DataTable. Several
 * property names differ from the column names they produce, so a DataRow must be indexed with the
 * produced name or with the DataColumn itself, never with the property name.
 */
namespace Lanlavik.Compta.ComptaGenerale.Echanges.Constantes
{
    using System;
    using System.Data;

    public class EchangeDeclTVATiersMvt
    {
        public virtual string NomTable { get { return "DeclTVATiersMvt"; } }

        public virtual string NomEntite { get { return "EntiteDeclTVATiersMvt"; } }

        public virtual DataColumn Id { get { return new DataColumn("Id", typeof(Guid)); } }

        /// <summary>
        /// The column name is "DeclTvaId", cased differently from the property.
        /// DataColumnCollection lookups by name ignore case only when exactly one column matches.
        /// </summary>
        public virtual DataColumn DeclTVAId { get { return new DataColumn("DeclTvaId", typeof(Guid)); } }

        public virtual DataColumn ModeTraitementEncaisId { get { return new DataColumn("ModeTraitementEncaisId", typeof(int)); } }

        public virtual DataColumn Compte { get { return new DataColumn("Compte", typeof(string)); } }

        /// <summary>
        /// The names are abbreviated here: DatePiece gives "DtPiece", LibelleMouvement gives
        /// "LibMvt" and the two MontantAutre properties give "MtAutreDebit" and "MtAutreCredit".
        /// </summary>
        public virtual DataColumn DatePiece { get { return new DataColumn("DtPiece", typeof(DateTime)); } }

        public virtual DataColumn NoPiece { get { return new DataColumn("NoPiece", typeof(string)); } }

        public virtual DataColumn LibelleMouvement { get { return new DataColumn("LibMvt", typeof(string)); } }

        public virtual DataColumn MontantAutreDebit { get { return new DataColumn("MtAutreDebit", typeof(decimal)); } }

        public virtual DataColumn MontantAutreCredit { get { return new DataColumn("MtAutreCredit", typeof(decimal)); } }

        /// <summary>
        /// MtTtcDebit and MontantTtcCredit are named inconsistently, yet they produce the matching
        /// pair "MtTTCDebit" and "MtTTCCredit".
        /// </summary>
        public virtual DataColumn MtTtcDebit { get { return new DataColumn("MtTTCDebit", typeof(decimal)); } }

        public virtual DataColumn MontantTtcCredit { get { return new DataColumn("MtTTCCredit", typeof(decimal)); } }

        public virtual DataColumn CodeLettr { get { return new DataColumn("CodeLettr", typeof(string)); } }

        public virtual DataColumn DateValeurLettr { get { return new DataColumn("DtValeurLettr", typeof(DateTime)); } }

        public virtual DataColumn CodeJournal { get { return new DataColumn("CodeJournal", typeof(string)); } }

        public virtual DataColumn EstIgnore { get { return new DataColumn("EstIgnore", typeof(bool)); } }

        /// <summary>
        /// These five columns repeat the SiteCreation, CollaCreation, ProvenanceEcriId,
        /// NoOrdreEcriture and DtCreation group of other exchange classes, with an "Ecriture"
        /// suffix. The suffix means a join against those classes has to map names rather than match
        /// them directly.
        /// </summary>
        public virtual DataColumn SiteCreationEcriture { get { return new DataColumn("SiteCreationEcriture", typeof(string)); } }

        public virtual DataColumn CollaCreationEcriture { get { return new DataColumn("CollaCreationEcriture", typeof(string)); } }

        public virtual DataColumn ProvenanceEcritureId { get { return new DataColumn("ProvenanceEcritureId", typeof(int)); } }

        public virtual DataColumn NoOrdreEcriture { get { return new DataColumn("NoOrdreEcriture", typeof(int)); } }

        public virtual DataColumn DtCreationEcriture { get { return new DataColumn("DtCreationEcriture", typeof(DateTime)); } }

        /// <summary>
        /// The column is "NoOrdreMouvement" spelled out, not the "NoOrdreMvt" of
        /// EchangeAnaLigneAffMvt.
        /// </summary>
        public virtual DataColumn NoOrdreMouvement { get { return new DataColumn("NoOrdreMouvement", typeof(int)); } }

        public virtual DataColumn EcritureId { get { return new DataColumn("EcritureId", typeof(Guid)); } }
    }
}
