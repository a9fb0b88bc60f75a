using System;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.MoteurComptable.Emprunt
{
    /// <summary>
    /// Taux d'intérêt applicable à partir d'une date
    /// </summary>
    [DataContract]
    public class TauxSimpleEmpruntComptable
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
    }
}
