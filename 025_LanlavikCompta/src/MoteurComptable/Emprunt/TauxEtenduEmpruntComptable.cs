using System;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.MoteurComptable.Emprunt
{
    /// <summary>
    /// Taux ou montant applicable à partir d'une date
    /// </summary>
    [DataContract]
    public class TauxEtenduEmpruntComptable
    {
        /// <summary>
        /// Date d'application
        /// </summary>
        [DataMember]
        public DateTime? Date { get; set; }

        /// <summary>
        /// Taux annuel (en %)
        /// </summary>
        [DataMember]
        public decimal? Taux { get; set; }

        /// <summary>
        /// Montant fixe par échéance
        /// </summary>
        [DataMember]
        public decimal? Montant { get; set; }
    }
}
