using System;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions
{
    /// <summary>
    /// Information d'un feuille de travail
    /// </summary>
    [DataContract]
    public class FeuilTrvEdiInfoCle
    {
        #region Propriétes

        /// <summary>
        /// Recupere ou definit le code de la feuille
        /// </summary>
        [DataMember]
        public string Code { get; set; }

        /// <summary>
        /// Recupere ou definit le libelle de la feuille
        /// </summary>
        [DataMember]
        public string Libelle { get; set; }

        /// <summary>
        /// Recupere ou definit l'id fonctionnel de la feuille
        /// </summary>
        [DataMember]
        public Guid IdFonctionnel { get; set; }

        /// <summary>
        /// Recupere ou definit le code d'impression
        /// </summary>
        [DataMember]
        public string CFormeCode { get; set; }

        /// <summary>
        /// Recupere ou definit le type d'edition
        /// </summary>
        [DataMember]
        public string CFormeTypEdi { get; set; }

        /// <summary>
        /// Recupere ou definit la propriete
        /// </summary>
        [DataMember]
        public string CFormePropriete { get; set; }

        /// <summary>
        /// Recupere ou definit le numero de version
        /// </summary>
        [DataMember]
        public string NumeroVersion { get; set; }

        #endregion Propriétes
    }
}
