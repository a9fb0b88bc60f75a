using System;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.MoteurComptable.Immobilisation
{
    /// <summary>
    /// Période (exercice) de calcul des amortissements
    /// </summary>
    [DataContract]
    public class PeriodeImmoComptable
    {
        /// <summary>
        /// Début de la période
        /// </summary>
        [DataMember]
        public DateTime DateDebutPeriode { get; set; }

        /// <summary>
        /// Fin de la période
        /// </summary>
        [DataMember]
        public DateTime DateFinPeriode { get; set; }
    }
}
