using System;
using System.Runtime.Serialization;
using Lanlavik.Compta.MoteurComptable.Emprunt;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.Emprunt
{
    /// <summary>
    /// Taux d'intérêt d'un emprunt à une date
    /// </summary>
    [DataContract]
    public class TauxSimpleEmprunt
    {
        /// <summary>
        /// Identifiant du taux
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
        /// Date et taux
        /// </summary>
        [DataMember]
        public TauxSimpleEmpruntComptable TauxSimpleComptable { get; set; }
    }
}
