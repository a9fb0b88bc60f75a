/*
 * Describes the TbBordDossier table, placed under the TbBord container that three other classes
 * here also return, with domain and dossier columns and four further columns built anew on each
 * read.
 */
using System.Data;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.Constantes
{
    public class EchangeTbBordDossier
    {
        #region table, entitÈ

        public virtual string NomTable
        {
            get { return "TbBordDossier"; }
        }
        /// <summary>
        /// NomEntite returns the table name itself, without the Entite prefix that most classes
        /// here use.
        /// </summary>
        public virtual string NomConteneur
        {
            get { return "TbBord"; }
        }
        public virtual string NomEntite
        {
            get { return "TbBordDossier"; }
        }

        #endregion

        #region domaine métier

        public virtual DataColumn DomaineId
        {
            get { return new DataColumn("DomaineId", typeof(int)); }
        }

        #endregion

        #region dossier métier

        public virtual DataColumn DossierId
        {
            get { return new DataColumn("DossierId", typeof(System.Guid)); }
        }

        #endregion

        #region colonne

        /// <summary>
        /// TbBordPerimetreId and TbBordCode have the same names and types as in
        /// EchangeTbFavorisTbBord.
        /// </summary>
        public virtual DataColumn TbBordPerimetreId
        {
            get { return new DataColumn("TbBordPerimetreId", typeof(System.Guid)); }
        }
        public virtual DataColumn TbBordCode
        {
            get { return new DataColumn("TbBordCode", typeof(string)); }
        }
        public virtual DataColumn EstVisualisable
        {
            get { return new DataColumn("EstVisualisable", typeof(bool)); }
        }
        /// <summary>
        /// DtModif is a plain DateTime column, and nothing in this class sets or updates it.
        /// </summary>
        public virtual DataColumn DtModif
        {
            get { return new DataColumn("DtModif", typeof(System.DateTime)); }
        }

        #endregion
    }
}
