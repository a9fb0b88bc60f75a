using System;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.MoteurComptable.Emprunt
{
    /// <summary>
    /// Palier de versement d'un emprunt
    /// </summary>
    [DataContract]
    public class PalierEmpruntComptable
    {
        /// <summary>
        /// Date de début du palier
        /// </summary>
        [DataMember]
        public DateTime? Date { get; set; }

        /// <summary>
        /// Montant du versement à partir du palier
        /// </summary>
        [DataMember]
        public decimal? Montant { get; set; }
    }
}
