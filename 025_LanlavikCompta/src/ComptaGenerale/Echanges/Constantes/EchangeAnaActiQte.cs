using System.Data;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.Constantes
{
    /// <summary>
    /// Column catalogue for quantities attached to an analytic activity; the members it shares with
    /// EchangeAnaLigneGpeActi use the same column names and types, so rows from the two can be
    /// matched on them.
    /// </summary>
    public class EchangeAnaActiQte
    {
        /// <summary>
        /// renvoi le nom de la table
        /// </summary>
        /// <returns></returns>
        public virtual string NomTable
        {
            get { return "AnaActiQte"; }
        }

        public virtual string NomConteneur
        {
            get { return "AnaActiQte"; }
        }

        public virtual string NomEntite
        {
            get { return "EntiteAnaActiQte"; }
        }
        /// <summary>
        /// colonne CodeAxe
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        public virtual DataColumn CodeAxe
        {
            get { return new DataColumn("CodeAxe", typeof(string)); }
        }

        /// <summary>
        /// colonne DtDebutExo
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        public virtual DataColumn DtDebutExo
        {
            get { return new DataColumn("DtDebutExo", typeof(System.DateTime)); }
        }

        /// <summary>
        /// colonne DtFinExo
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        public virtual DataColumn DtFinExo
        {
            get { return new DataColumn("DtFinExo", typeof(System.DateTime)); }
        }

        /// <summary>
        /// colonne CodeActi
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        public virtual DataColumn CodeActi
        {
            get { return new DataColumn("CodeActi", typeof(string)); }
        }

        /// <summary>
        /// colonne DecoupeActi
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        public virtual DataColumn DecoupeActi
        {
            get { return new DataColumn("DecoupeActi", typeof(string)); }
        }

        /// <summary>
        /// colonne CodeQte
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        public virtual DataColumn CodeQte
        {
            get { return new DataColumn("CodeQte", typeof(string)); }
        }

        /// <summary>
        /// colonne Ordre
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        public virtual DataColumn Ordre
        {
            get { return new DataColumn("Ordre", typeof(int)); }
        }

        /// <summary>
        /// colonne Quantite
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        public virtual DataColumn Quantite
        {
            // Decimal, like the other quantity columns, so values round-trip without binary
            // rounding.
            get { return new DataColumn("Quantite", typeof(decimal)); }
        }

        /// <summary>
        /// colonne CalculAutoSousActi
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        public virtual DataColumn CalculAutoSousActi
        {
            // Boolean column; a DataTable still allows DBNull here unless AllowDBNull is turned
            // off on the returned column.
            get { return new DataColumn("CalculAutoSousActi", typeof(System.Boolean)); }
        }
    }
}
