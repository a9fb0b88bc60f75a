/*
 * Describes the LibelleAutomatiqueSupprime table and, through NomTablePurge, a second
 * PurgeHistoriqueSuppression table, with column definitions built anew on each read.
 */
using System;
using System.Data;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.Constantes
{
    public class EchangeLibelleAutoSupprime
    {
        #region NomTable

        public virtual String NomTable
        {
            get { return "LibelleAutomatiqueSupprime"; }
        }

        #endregion

        #region NomConteneur

        public virtual String NomConteneur
        {
            get { return "LibelleAutoSupprime"; }
        }

        #endregion

        #region NomEntite

        public virtual String NomEntite
        {
            get { return "EntiteLibelleAutoSupprime"; }
        }

        #endregion

        #region IdSupprime

        /// <summary>
        /// The property name differs from the stored column name: IdSupprime yields a column called
        /// LibelleAutoId, so any lookup by text must use the latter. TypePurge and DatePurge below
        /// are renamed the same way.
        /// </summary>
        public virtual DataColumn IdSupprime
        {
            get { return new DataColumn("LibelleAutoId", typeof(Guid)); }
        }

        #endregion


        #region NomTablePurge

        /// <summary>
        /// Unlike the first table, the purge table has no container or entity name of its own in
        /// this class.
        /// </summary>
        public virtual String NomTablePurge
        {
            get { return "PurgeHistoriqueSuppression"; }
        }

        #endregion

        #region TypePurge

        public virtual DataColumn TypePurge
        {
            get { return new DataColumn("TypeDonneePurgeId", typeof(int)); }
        }

        #endregion

        #region DatePurge

        public virtual DataColumn DatePurge
        {
            get { return new DataColumn("DateLimitePurge", typeof(DateTime)); }
        }

        #endregion
    }
}
