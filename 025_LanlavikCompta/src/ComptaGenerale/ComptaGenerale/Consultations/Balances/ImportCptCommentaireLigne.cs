using System;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances
{
    /// <summary>
    /// Ligne du fichier compte commentaires à importer
    /// </summary>
    [DataContract()]
    public class ImportCptCommentaireLigne
    {
        #region Properties

        /// <summary>
        /// Numéro du compte
        /// </summary>
        [DataMember()]
        public Guid CompteId { get; set; }

        /// <summary>
        /// Commentaire
        /// </summary>
        [DataMember()]
        public string Commentaire { get; set; }

        #endregion Properties
    }
}
