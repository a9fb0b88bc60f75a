using System;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances
{
    /// <summary>
    /// Période d'une balance donnée par ses dates.
    /// </summary>
    [DataContract]
    public class PeriodeIntervalleDateBalance : PeriodeBalanceBase
    {
        /// <summary> Date de début. </summary>
        [DataMember]
        public DateTime DateDebut { get; set; }

        /// <summary> Date de fin. </summary>
        [DataMember]
        public DateTime DateFin { get; set; }
    }
}
