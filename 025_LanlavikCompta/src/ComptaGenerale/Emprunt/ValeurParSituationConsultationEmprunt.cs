using System;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.Emprunt
{
    /// <summary>
    /// Montants d'un emprunt ou d'un radical pour chaque situation de consultation
    /// </summary>
    [DataContract]
    public class ValeurParSituationConsultationEmprunt
    {
        /// <summary>
        /// Capital en début de période
        /// </summary>
        [DataMember]
        public decimal MontantCapitalDebut { get; set; }

        /// <summary>
        /// Nouveaux financements de la période
        /// </summary>
        [DataMember]
        public decimal MontantNouveauxFinancements { get; set; }

        /// <summary>
        /// Remboursements de la période
        /// </summary>
        [DataMember]
        public decimal MontantRemboursements { get; set; }

        /// <summary>
        /// Capital en fin de période
        /// </summary>
        [DataMember]
        public decimal MontantCapitalFin { get; set; }
    }
}
