using System;
using System.Runtime.Serialization;

using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions
{
    /// <summary>
    /// la classe contenant les comptes d'intervention d'une feuille de travail du programme de travail periodique
    /// </summary>
    [DataContract]
    public class ProgTrvPerioBrancheIntervCpt
    {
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
        /// ID de l'entité
        /// </summary>
        [DataMember]
        [Key]
        public Guid Id { get; set; }

        /// <summary>
        /// Recupere ou definit l'ordre
        /// </summary>
        [DataMember]
        public short Ordre { get; set; }

        /// <summary>
        /// Recupere ou definit le compte de debut
        /// </summary>
        [DataMember]
        public string CptDebut { get; set; }

        /// <summary>
        /// Recupere ou definit le compte de fin
        /// </summary>
        [DataMember]
        public string CptFin { get; set; }
    }
}
