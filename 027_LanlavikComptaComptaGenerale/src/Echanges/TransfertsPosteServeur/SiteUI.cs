/*
 * Describes a site by Code, Id and Libelle, each carrying [DataMember]; Code also carries [Key],
 * and the strings start null.
 */
using System;
using System.Runtime.Serialization;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur
{
    /// <summary>
    /// Entité métier pour les informations de site
    /// </summary>
    public class SiteUI
    {
        #region Proprietes

        #region Code
        [DataMember()]
        [Key()]
        public string Code
        {
            get;
            set;
        }
        #endregion

        #region Id
        /// <summary>
        /// A non-nullable Guid, so a site whose Id was never set reads as Guid.Empty.
        /// </summary>
        [DataMember()]
        public Guid Id
        {
            get;
            set;
        }
        #endregion
        #region Libelle
        [DataMember()]
        public string Libelle
        {
            get;
            set;
        }
        #endregion

        #endregion // Proprietes
    }
}
