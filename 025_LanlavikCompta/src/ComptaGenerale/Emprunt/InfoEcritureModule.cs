using Lanlavik.Compta.ComptaGenerale.Common;
using Lanlavik.Data;
using System;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.Emprunt
{
    /// <summary>
    /// Information d'une écriture à transférer
    /// </summary>
    [DataContract]
    public class InfoEcritureModule
    {
        /// <summary>
        /// Id du domaine dans lequel se trouve le dossier permanent
        /// </summary>
        [Key]
        [DataMember]
        public int DomaineId { get; set; }

        /// <summary>
        /// Id du dossier option de l'exercice actif
        /// </summary>
        [DataMember]
        [Key]
        public Guid DossierId { get; set; }

        /// <summary>
        /// Id de l'exercice
        /// </summary>
        [Key]
        [DataMember]
        public Guid ExerciceId { get; set; }

        /// <summary>
        /// Identifiant du module pour le transfert
        /// </summary>
        [Key]
        [DataMember]
        public EnumModuleCompta ModuleComptaId { get; set; }

        /// <summary>
        /// Identifiant de l'émetteur du transfert
        /// </summary>
        [Key]
        [DataMember]
        public EnumEmetteurTransf EmetteurTransfId { get; set; }

        /// <summary>
        /// Date de la pièce à transférer
        /// </summary>
        [DataMember]
        public DateTime DtTransf { get; set; }

        /// <summary>
        /// Date de référence à transférer
        /// </summary>
        [DataMember]
        public DateTime? DtRefTransf { get; set; }

        /// <summary>
        /// Indique s'il s'agit du transfert d'une écriture de simulation
        /// </summary>
        [DataMember]
        public bool EstSimulation { get; set; }
    }
}
