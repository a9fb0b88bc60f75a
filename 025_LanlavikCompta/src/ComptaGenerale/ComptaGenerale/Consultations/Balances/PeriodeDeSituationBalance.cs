using System;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances
{
    /// <summary>
    /// Période d'une balance donnée par une période de situation.
    /// </summary>
    [DataContract]
    public class PeriodeDeSituationBalance : PeriodeBalanceBase
    {
        /// <summary> Identifiant de la période de situation. </summary>
        [DataMember]
        public Guid PeriodeId { get; set; }
    }
}
