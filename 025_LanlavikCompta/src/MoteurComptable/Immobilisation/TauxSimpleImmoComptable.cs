using System;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.MoteurComptable.Immobilisation
{
    /// <summary>
    /// Taux d'amortissement applicable à partir d'une date
    /// </summary>
    [DataContract]
    public class TauxSimpleImmoComptable
    {
        /// <summary>
        /// Date de changement du taux
        /// </summary>
        [DataMember]
        public DateTime DateChangement { get; set; }

        /// <summary>
        /// Taux (en %)
        /// </summary>
        [DataMember]
        public decimal Taux { get; set; }
    }
}
