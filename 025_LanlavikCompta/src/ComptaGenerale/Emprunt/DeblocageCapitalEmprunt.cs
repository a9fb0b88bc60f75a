using System;
using System.Runtime.Serialization;
using Lanlavik.Compta.MoteurComptable.Emprunt;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.Emprunt
{
    /// <summary>
    /// Déblocage de capital d'un emprunt
    /// </summary>
    [DataContract]
    public class DeblocageCapitalEmprunt
    {
        /// <summary>
        /// Identifiant du déblocage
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
        /// Date et montant du déblocage
        /// </summary>
        [DataMember]
        public DeblocageCapitalEmpruntComptable DeblocageCapitalComptable { get; set; }
    }
}
