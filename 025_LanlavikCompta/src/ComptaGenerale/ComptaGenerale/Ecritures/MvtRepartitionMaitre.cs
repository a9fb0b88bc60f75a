using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures
{
    /// <summary>
    /// Répartition d'un mouvement
    /// </summary>
    [DataContract]
    public class MvtRepartitionMaitre
    {
        /// <summary>
        /// Identifiant unique de la répartition
        /// </summary>
        [DataMember]
        [Key]
        public Guid Id { get; set; }

        /// <summary>
        /// ID du dossier
        /// </summary>
        [DataMember]
        public Guid DossierId { get; set; }

        /// <summary>
        /// ID de l'exercice
        /// </summary>
        [DataMember]
        public Guid ExerciceId { get; set; }

        /// <summary>
        /// Montant hors-taxe à repartir
        /// </summary>
        [DataMember]
        public decimal MontantHT { get; set; }

        /// <summary>
        /// Taux de TVA
        /// </summary>
        [DataMember]
        public decimal? Taux { get; set; }

        /// <summary>
        /// Montant de la TVA
        /// </summary>
        [DataMember]
        public decimal? MontantTVA { get; set; }

        /// <summary>
        /// Detail de la répartition
        /// </summary>
        [DataMember]
        public List<MvtRepartitionDetail> ListeMvtRepartitionDetail { get; set; }
    }
}
