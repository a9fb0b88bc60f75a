/*
 * Describes the exchange layout of a bank statement operation: three virtual string properties
 * give the table, container and entity names, and each DataColumn property builds a new,
 * unattached column with a fixed name and CLR type. Code that builds a DataTable reads the
 * properties it needs and adds the columns they return. Every member is virtual, so a subclass can
 * rename or retype any of them.
 */
using Lanlavik.ServiceModel;
using System.Data;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.Constantes
{
    public class EchangeOperationReleveBancaire
    {
        public virtual string NomTable { get => "OperationReleveBancaire"; }

        public virtual string NomConteneur { get => "OperationReleveBancaire"; }

        public virtual string NomEntite { get => "EntiteOperationReleveBancaire"; }

        /// <summary>
        /// Each read runs the getter again and returns a distinct DataColumn, so two reads never
        /// give the same instance. Compare columns by ColumnName, not by reference.
        /// </summary>
        public virtual DataColumn Id { get => new DataColumn("Id", typeof(System.Guid)); }

        public virtual DataColumn ReleveBancaireId { get => new DataColumn("ReleveBancaireId", typeof(System.Guid)); }

        /// <summary>
        /// The column is named "CategoriIdFonctionnel", not after the property, so lookups by name
        /// in a DataTable or DataRow must use this exact string.
        /// </summary>
        public virtual DataColumn CategorieIdFonctionnel { get => new DataColumn("CategoriIdFonctionnel", typeof(System.Guid)); }

        /// <summary>
        /// Although the property name ends in Id, the column is named "NumeroCptContrepartie" and
        /// is typed string, not Guid.
        /// </summary>
        public virtual DataColumn NumeroCptContrepartieId { get => new DataColumn("NumeroCptContrepartie", typeof(string)); }

        /// <summary>
        /// The two-argument constructor leaves AllowDBNull true, so this int column, like every
        /// value-type column here, may hold DBNull; test for it before casting.
        /// </summary>
        public virtual DataColumn EtatOperationReleveBancaireId { get => new DataColumn("EtatOperationReleveBancaireId", typeof(int)); }

        public virtual DataColumn DtOperation { get => new DataColumn("DtOperation", typeof(System.DateTime)); }

        public virtual DataColumn DtValeur { get => new DataColumn("DtValeur", typeof(System.DateTime)); }

        /// <summary>
        /// Debit and credit are two separate decimal columns, not one signed amount.
        /// </summary>
        public virtual DataColumn MontantDebit { get => new DataColumn("MontantDebit", typeof(decimal)); }

        public virtual DataColumn MontantCredit { get => new DataColumn("MontantCredit", typeof(decimal)); }

        public virtual DataColumn Identifiant { get => new DataColumn("Identifiant", typeof(string)); }

        public virtual DataColumn LibelleEntete { get => new DataColumn("LibelleEntete", typeof(string)); }

        public virtual DataColumn NoOperation { get => new DataColumn("NoOperation", typeof(string)); }

        public virtual DataColumn DtFacture { get => new DataColumn("DtFacture", typeof(System.DateTime)); }

        public virtual DataColumn NoPiece { get => new DataColumn("NoPiece", typeof(string)); }

        public virtual DataColumn TypeOperationBancaireCode { get => new DataColumn("TypeOperationBancaireCode", typeof(string)); }

        /// <summary>
        /// The column name is "EstReconnuAuto", one letter shorter than the property name.
        /// </summary>
        public virtual DataColumn EstReconnueAuto { get => new DataColumn("EstReconnuAuto", typeof(bool)); }

        public virtual DataColumn Ordre { get => new DataColumn("Ordre", typeof(int)); }

        public virtual DataColumn EstRecoAuto1 { get => new DataColumn("EstRecoAuto1", typeof(bool)); }

        public virtual DataColumn EstRecoAuto2 { get => new DataColumn("EstRecoAuto2", typeof(bool)); }

        public virtual DataColumn EstRecoAuto3 { get => new DataColumn("EstRecoAuto3", typeof(bool)); }

        public virtual DataColumn EstQualifCollaboratif { get => new DataColumn("EstQualifCollaboratif", typeof(bool)); }

        public virtual DataColumn DateDerniereQualification { get => new DataColumn("DateDerniereQualification", typeof(System.DateTime)); }

        public virtual DataColumn DateDispoCollaboratif { get => new DataColumn("DateDispoCollaboratif", typeof(System.DateTime)); }

        public virtual DataColumn DateDispoClientEquipe { get => new DataColumn("DateDispoClientEquipe", typeof(System.DateTime)); }

        public virtual DataColumn DateEnvoyee { get => new DataColumn("DateEnvoyee", typeof(System.DateTime)); }

        public virtual DataColumn DateDispoComptable { get => new DataColumn("DateDispoComptable", typeof(System.DateTime)); }

        public virtual DataColumn DeviseId { get => new DataColumn("DeviseId", typeof(string)); }

        public virtual DataColumn EstSaisieManuelle { get => new DataColumn("EstSaisieManuelle", typeof(bool)); }

        public virtual DataColumn Commentaire { get => new DataColumn("Commentaire", typeof(string)); }
    }
}
