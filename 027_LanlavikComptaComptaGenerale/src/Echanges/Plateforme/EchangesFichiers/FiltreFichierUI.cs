/*
 * Holds the criteria for filtering a file list: an optional date range and four status flags.
 */
using System;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.Plateforme.EchangesFichiers
{
    public class FiltreFichierUI
    {
        #region Proprietes

        #region Intervalle
        #region DateDebut
        /// <summary>
        /// Both bounds are nullable and are not checked against each other.
        /// </summary>
        public DateTime? DateDebut
        {
            get;
            set;
        }
        #endregion

        #region DateFin
        public DateTime? DateFin
        {
            get;
            set;
        }
        #endregion
        #endregion

        #region EstActif
        /// <summary>
        /// The four status flags are independent bools, so any combination is allowed, including
        /// all false.
        /// </summary>
        public bool EstActif
        {
            get;
            set;
        }
        #endregion

        #region EstRecupere
        public bool EstRecupere
        {
            get;
            set;
        }
        #endregion

        #region EstObsolete
        public bool EstObsolete
        {
            get;
            set;
        }
        #endregion

        #region EstSupprime
        public bool EstSupprime
        {
            get;
            set;
        }
        #endregion

        #endregion // Proprietes

    }
}
