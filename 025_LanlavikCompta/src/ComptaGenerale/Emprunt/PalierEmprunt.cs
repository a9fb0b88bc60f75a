using System;
using System.Runtime.Serialization;
using Lanlavik.Compta.MoteurComptable.Emprunt;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.Emprunt
{
    /// <summary>
    /// Palier de versement d'un emprunt
    /// </summary>
    [DataContract]
    public class PalierEmprunt
    {
        /// <summary>
        /// Identifiant du palier
        /// </summary>
        [DataMember]
        [Key]
        public Guid Id { get; set; }

        /// <summary>
        /// Identifiant de l'emprunt
        /// </summary>
        [DataMember]
        public Guid EmpruntId { get; set; }

        /// <summary>
        /// Identifiant du dossier
        /// </summary>
        [DataMember]
        public Guid DossierId { get; set; }

        /// <summary>
        /// Identifiant du domaine
        /// </summary>
        [DataMember]
        public int DomaineId { get; set; }

        /// <summary>
        /// Date et montant du palier
        /// </summary>
        [DataMember]
        public PalierEmpruntComptable PalierComptable { get; set; }
    }
}
