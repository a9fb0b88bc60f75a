using System;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.Emprunt
{
    /// <summary>
    /// Palier d'un emprunt : montant à partir d'une date.
    /// </summary>
    [DataContract]
    public class PalierEmpruntComptable
    {
        /// <summary> Date du palier. </summary>
        [DataMember]
        public DateTime? Date { get; set; }

        /// <summary> Montant du palier. </summary>
        [DataMember]
        public decimal? Montant { get; set; }
    }
}
