using System;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.MoteurComptable.Emprunt
{
    /// <summary>
    /// Déblocage de capital d'un emprunt
    /// </summary>
    [DataContract]
    public class DeblocageCapitalEmpruntComptable
    {
        /// <summary>
        /// Date du déblocage
        /// </summary>
        [DataMember]
        public DateTime? Date { get; set; }

        /// <summary>
        /// Montant débloqué
        /// </summary>
        [DataMember]
        public decimal? Montant { get; set; }
    }
}
