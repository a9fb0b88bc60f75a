/*
 * Describes the TbFavorisTbBord table under the TbBord container, with a Guid Id and five columns
 * created anew on each read. Its entity name is the table name itself.
 */
using System.Data;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.Constantes
{
    public class EchangeTbFavorisTbBord
    {
        #region table, entitÈ

        public virtual string NomTable
        {
            get { return "TbFavorisTbBord"; }
        }
        public virtual string NomConteneur
        {
            get { return "TbBord"; }
        }
        public virtual string NomEntite
        {
            get { return "TbFavorisTbBord"; }
        }

        #endregion

        #region données métier / identifiant

        public virtual DataColumn Id
        {
            get { return new DataColumn("Id", typeof(System.Guid)); }
        }

        #endregion

        #region colonne

        /// <summary>
        /// The order of the properties here does not set the column order in a DataTable, which
        /// follows only the order in which a caller adds the columns.
        /// </summary>
        public virtual DataColumn NoOrdre
        {
            get { return new DataColumn("NoOrdre", typeof(int)); }
        }
        public virtual DataColumn EstComparaison
        {
            get { return new DataColumn("EstComparaison", typeof(bool)); }
        }
        public virtual DataColumn TbBordPerimetreId
        {
            get { return new DataColumn("TbBordPerimetreId", typeof(System.Guid)); }
        }
        public virtual DataColumn TbBordCode
        {
            get { return new DataColumn("TbBordCode", typeof(string)); }
        }
        /// <summary>
        /// DateSuppression is a DateTime column that allows DBNull by default, so a row can leave
        /// it unset as DBNull.Value.
        /// </summary>
        public virtual DataColumn DateSuppression
        {
            get { return new DataColumn("DateSuppression", typeof(System.DateTime)); }
        }

        #endregion
    }
}
