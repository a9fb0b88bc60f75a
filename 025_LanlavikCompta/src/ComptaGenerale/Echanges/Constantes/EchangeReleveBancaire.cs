/*
 * Describes the ReleveBancaire exchange table as names plus DataColumn definitions with fixed
 * names and types. It mixes a Guid key, Int32 references, String bank and account codes, DateTime
 * dates and Decimal balances. Unlike the preference tables, the columns have no Est…Obligatoire
 * flags. Each getter builds a new DataColumn that belongs to no table on every call, and all
 * members are virtual.
 */
using System;
using System.Data;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.Constantes
{
    public class EchangeReleveBancaire
    {
        #region Constantes
        public virtual string NomTable { get { return "ReleveBancaire"; } }

        public virtual string NomConteneur { get { return "ReleveBancaire"; } }

        public virtual string NomEntite { get { return "EntiteReleveBancaire"; } }

        /// <summary>
        /// Guid column with default settings: Unique is false and AllowDBNull is true. A table
        /// built from it rejects neither duplicates nor nulls unless the caller sets a PrimaryKey
        /// or constraint.
        /// </summary>
        public virtual DataColumn Id { get { return new DataColumn("Id", typeof(System.Guid)); } }

        public virtual DataColumn FormatReleveBancaireId { get { return new DataColumn("FormatReleveBancaireId", typeof(System.Int32)); } }

        public virtual DataColumn IBAN { get { return new DataColumn("IBAN", typeof(System.String)); } }

        public virtual DataColumn CodeBanque { get { return new DataColumn("CodeBanque", typeof(System.String)); } }

        public virtual DataColumn CodeGuichet { get { return new DataColumn("CodeGuichet", typeof(System.String)); } }

        /// <summary>
        /// The property name differs from the column name: NumeroCompteBancaire yields a column
        /// called NumeroCompte. Lookups by ColumnName must use NumeroCompte.
        /// </summary>
        public virtual DataColumn NumeroCompteBancaire { get { return new DataColumn("NumeroCompte", typeof(System.String)); } }

        public virtual DataColumn DtImport { get { return new DataColumn("DtImport", typeof(System.DateTime)); } }

        public virtual DataColumn DtAncienSolde { get { return new DataColumn("DtAncienSolde", typeof(System.DateTime)); } }

        /// <summary>
        /// Each balance is split into separate Decimal debit and credit columns, with a DateTime
        /// column carrying its date.
        /// </summary>
        public virtual DataColumn AncienSoldeDebit { get { return new DataColumn("AncienSoldeDebit", typeof(System.Decimal)); } }

        public virtual DataColumn AncienSoldeCredit { get { return new DataColumn("AncienSoldeCredit", typeof(System.Decimal)); } }

        public virtual DataColumn DtNouveauSolde { get { return new DataColumn("DtNouveauSolde", typeof(System.DateTime)); } }

        public virtual DataColumn NouveauSoldeDebit { get { return new DataColumn("NouveauSoldeDebit", typeof(System.Decimal)); } }

        public virtual DataColumn NouveauSoldeCredit { get { return new DataColumn("NouveauSoldeCredit", typeof(System.Decimal)); } }

        public virtual DataColumn EstValide { get { return new DataColumn("EstValide", typeof(System.Boolean)); } }

        public virtual DataColumn ProvenanceReleveBancaireId { get { return new DataColumn("ProvenanceReleveBancaireId", typeof(System.Int32)); } }

        public virtual DataColumn NumeroCompteComptable { get { return new DataColumn("NumeroCompteComptable", typeof(System.String)); } }

        /// <summary>
        /// Identifiant yields a column named IdentifiantCptReleveBancaire, and IdentifiantInterne
        /// yields IdentifiantInterneCptReleveBancaire. Code that reads cells must use these column
        /// names, not the property names.
        /// </summary>
        public virtual DataColumn Identifiant { get { return new DataColumn("IdentifiantCptReleveBancaire", typeof(System.String)); } }

        public virtual DataColumn IdentifiantInterne { get { return new DataColumn("IdentifiantInterneCptReleveBancaire", typeof(System.String)); } }
        #endregion
    }
}
