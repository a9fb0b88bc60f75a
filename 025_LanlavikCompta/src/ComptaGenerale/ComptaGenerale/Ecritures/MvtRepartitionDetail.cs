using System;
using System.Runtime.Serialization;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures
{
    /// <summary>
    /// Détail de la répartition d'un mouvement
    /// </summary>
    [DataContract]
    public class MvtRepartitionDetail
    {
        /// <summary>
        /// Identifiant unique d'un élément de la répartition
        /// </summary>
        [DataMember]
        [Key]
        public Guid Id { get; set; }

        /// <summary>
        /// ID du compte
        /// </summary>
        [DataMember]
        public Guid CompteId { get; set; }

        /// <summary>
        /// Libellé du compte
        /// </summary>
        [DataMember]
        public string LibelleCompte { get; set; }

        /// <summary>
        /// Pourcentage de répartition
        /// </summary>
        [DataMember]
        public decimal Pourcentage { get; set; }

        /// <summary>
        /// Montant de l'écriture
        /// </summary>
        [DataMember]
        public decimal Montant { get; set; }
    }
}
