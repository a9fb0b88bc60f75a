using System;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.Emprunt
{
    /// <summary>
    /// Déblocage de capital d'un emprunt : montant débloqué à une date.
    /// </summary>
    [DataContract]
    public class DeblocageCapitalEmpruntComptable
    {
        /// <summary> Date du déblocage. </summary>
        [DataMember]
        public DateTime? Date { get; set; }

        /// <summary> Montant débloqué. </summary>
        [DataMember]
        public decimal? Montant { get; set; }
    }
}
