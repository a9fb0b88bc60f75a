using System;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions
{
    /// <summary>
    /// la classe contenant la feuille de travail ecritures
    /// </summary>
    [DataContract]
    public class ProgTrvPerioBrancheFeuilTrvEcriture
    {
        #region Propriétes

        /// <summary>
        /// Recupere ou definit le domaine
        /// </summary>
        [DataMember]
        public int DomaineId { get; set; }

        /// <summary>
        /// Recupere ou definit le dossier
        /// </summary>
        [DataMember]
        public Guid DossierId { get; set; }

        /// <summary>
        /// Recupere ou definit la periode
        /// </summary>
        [DataMember]
        public Guid PeriodeId { get; set; }

        /// <summary>
        /// Recupere ou definit la branche
        /// </summary>
        [DataMember]
        public Guid BrancheId { get; set; }

        /// <summary>
        /// Recupere ou definit l'identifiant de document de la feuille
        /// </summary>
        [DataMember]
        public Guid EcritureId { get; set; }

        #endregion Propriétes
    }
}
