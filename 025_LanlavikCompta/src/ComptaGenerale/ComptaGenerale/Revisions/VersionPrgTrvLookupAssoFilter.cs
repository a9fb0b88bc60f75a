namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions
{
    using System;
    using System.Runtime.Serialization;

    /// <summary>
    /// Contient les critères de recherche dela Méthode LookupAsso
    /// </summary>
    [DataContract]
    public class VersionPrgTrvLookupAssoFilter
    {
        #region Propriétés
        /// <summary>
        /// UtilisateurDomaineId
        /// </summary>
        [DataMember]
        public int DomaineUtilisateurId { get; set; }

        /// <summary>
        /// UtilisateurId
        /// </summary>
        [DataMember]
        public Guid? IdUtilisateur { get; set; }

        /// <summary>
        /// Id de la période selectionnée
        /// </summary>
        [DataMember]
        public Guid PeriodeId { get; set; }
        #endregion
    }
}
