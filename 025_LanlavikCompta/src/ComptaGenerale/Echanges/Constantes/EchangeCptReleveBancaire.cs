/*
 * Describes the CptReleveBancaire table as a table name, a container name, an entity name, a Guid
 * key and eleven typed columns. Each getter builds a new DataColumn on every read, so a caller can
 * add the result to a fresh DataTable without detaching it from another, since a DataColumn can
 * belong to only one table. All members are virtual, so a derived class can rename or retype any
 * of them.
 */
using System.Data;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.Constantes
{
    public class EchangeCptReleveBancaire
    {
        #region table, entitÈ

        /// <summary>
        /// NomTable and NomConteneur return the same text here, but other classes in this namespace
        /// give them different values, so code must not derive one from the other.
        /// </summary>
        public virtual string NomTable
        {
            get { return "CptReleveBancaire"; }
        }
        public virtual string NomConteneur
        {
            get { return "CptReleveBancaire"; }
        }
        public virtual string NomEntite
        {
            get { return "EntiteCptReleveBancaire"; }
        }

        #endregion

        #region données métier / identifiant

        /// <summary>
        /// A second read returns a different DataColumn object, so compare columns by ColumnName
        /// rather than by reference, and find a table's own column with Columns[Id.ColumnName].
        /// </summary>
        public virtual DataColumn Id
        {
            get { return new DataColumn("Id", typeof(System.Guid)); }
        }

        #endregion

        #region colonne

        public virtual DataColumn NumeroCompteComptable
        {
            get { return new DataColumn("NumeroCompteComptable", typeof(string)); }
        }
        public virtual DataColumn CodeBanque
        {
            get { return new DataColumn("CodeBanque", typeof(string)); }
        }
        public virtual DataColumn CodeGuichet
        {
            get { return new DataColumn("CodeGuichet", typeof(string)); }
        }
        public virtual DataColumn NumeroCompteBancaire
        {
            get { return new DataColumn("NumeroCompteBancaire", typeof(string)); }
        }
        public virtual DataColumn Iban
        {
            get { return new DataColumn("Iban", typeof(string)); }
        }
        public virtual DataColumn LibelleCompte
        {
            get { return new DataColumn("LibelleCompte", typeof(string)); }
        }
        /// <summary>
        /// This is the only integer column here; all the others are strings except the key and the
        /// two dates, so a value read from it needs an int cast.
        /// </summary>
        public virtual DataColumn ProvenanceReleveBancaireId
        {
            get { return new DataColumn("ProvenanceReleveBancaireId", typeof(int)); }
        }
        public virtual DataColumn Identifiant
        {
            get { return new DataColumn("Identifiant", typeof(string)); }
        }
        public virtual DataColumn IdentifiantInterne
        {
            get { return new DataColumn("IdentifiantInterne", typeof(string)); }
        }
        /// <summary>
        /// DateDebut and DateFin are plain DateTime columns, and nothing in this class checks that
        /// DateFin follows DateDebut.
        /// </summary>
        public virtual DataColumn DateDebut
        {
            get { return new DataColumn("DateDebut", typeof(System.DateTime)); }
        }
        public virtual DataColumn DateFin
        {
            get { return new DataColumn("DateFin", typeof(System.DateTime)); }
        }

        #endregion
    }
}
