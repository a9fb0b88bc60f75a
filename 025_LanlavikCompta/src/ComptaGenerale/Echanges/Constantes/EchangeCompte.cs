/*
 * Gives the table, link table, container and entity names used when accounts are exchanged, and
 * one factory property for each account column. Every column getter returns a new DataColumn named
 * after the property, so any subset of columns can be added to a DataTable and later looked up by
 * ColumnName. All members are virtual, so a subclass can rename or retype columns for callers that
 * go through an instance.
 */
using System.Data;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.Constantes
{
    public class EchangeCompte
    {
        public virtual string NomTable { get { return "Compte"; } }
        /// <summary>
        /// The link table name differs from NomTable, so both tables can sit in one DataSet, where
        /// table names must be unique.
        /// </summary>
        public virtual string NomTableLien { get { return "CompteLiens"; } }
        public virtual string NomConteneur { get { return "Compte"; } }
        public virtual string NomEntite { get { return "EntiteCompte"; } }
        public virtual string NomEntiteNonModifiable { get { return "NomEntiteNonModifiable"; } }
        public virtual string NomEntiteCptAux { get { return "EntiteCompteAux"; } }

        public virtual DataColumn Id { get { return new DataColumn("Id", typeof(System.Guid)); } }
        public virtual DataColumn DossierId { get { return new DataColumn("DossierId", typeof(System.Guid)); } }
        public virtual DataColumn DomaineId { get { return new DataColumn("DomaineId", typeof(System.Int32)); } }
        public virtual DataColumn Compte { get { return new DataColumn("Compte", typeof(System.String)); } }
        /// <summary>
        /// The centralising account and the linked account are each carried twice, as a Guid id and
        /// as a String number, so a row can hold both forms of each reference.
        /// </summary>
        public virtual DataColumn CptCentralisateurId { get { return new DataColumn("CptCentralisateurId", typeof(System.Guid)); } }
        public virtual DataColumn CptCentralisateurNumero { get { return new DataColumn("CptCentralisateurNumero", typeof(System.String)); } }
        public virtual DataColumn CptLieId { get { return new DataColumn("CptLieId", typeof(System.Guid)); } }
        public virtual DataColumn CptLieNumero { get { return new DataColumn("CptLieNumero", typeof(System.String)); } }
        public virtual DataColumn TypeCptId { get { return new DataColumn("TypeCptId", typeof(System.Int32)); } }
        public virtual DataColumn CodeAlpha { get { return new DataColumn("CodeAlpha", typeof(System.String)); } }
        public virtual DataColumn EstCentralisationGL { get { return new DataColumn("EstCentralisationGL", typeof(System.Boolean)); } }
        public virtual DataColumn EstPrisEnDas2 { get { return new DataColumn("EstPrisEnDas2", typeof(System.Boolean)); } }
        public virtual DataColumn EstStructure { get { return new DataColumn("EstStructure", typeof(System.Boolean)); } }
        public virtual DataColumn CptRefTraitement { get { return new DataColumn("CptRefTraitement", typeof(System.String)); } }
        public virtual DataColumn EstCptGC { get { return new DataColumn("EstCptGC", typeof(System.Boolean)); } }
        /// <summary>
        /// Bank details travel as separate columns: a Guid id, then the String Iban, bank code and
        /// branch code.
        /// </summary>
        public virtual DataColumn CompteBancaireId { get { return new DataColumn("CompteBancaireId", typeof(System.Guid)); } }
        public virtual DataColumn Iban { get { return new DataColumn("Iban", typeof(System.String)); } }
        public virtual DataColumn CodeBanque { get { return new DataColumn("CodeBanque", typeof(System.String)); } }
        public virtual DataColumn CodeGuichet { get { return new DataColumn("CodeGuichet", typeof(System.String)); } }
        /// <summary>
        /// DeviseId is a String column, unlike the Guid and Int32 id columns above, so values
        /// placed in it are stored as strings.
        /// </summary>
        public virtual DataColumn DeviseId { get { return new DataColumn("DeviseId", typeof(System.String)); } }
        public virtual DataColumn CategorieIdFonctionnel { get { return new DataColumn("CategorieIdFonctionnel", typeof(System.Guid)); } }
    }
}
