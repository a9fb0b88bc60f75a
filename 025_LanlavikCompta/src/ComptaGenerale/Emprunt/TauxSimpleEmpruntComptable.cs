using System;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.Emprunt
{
    /// <summary>
    /// Taux d'un emprunt applicable à partir d'une date.
    /// </summary>
    [DataContract]
    public class TauxSimpleEmpruntComptable
    {
        /// <summary> Date d'application. </summary>
        [DataMember]
        public DateTime? Date { get; set; }

        /// <summary> Taux. </summary>
        [DataMember]
        public decimal? Taux { get; set; }
    }
}
