using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances
{
    /// <summary>
    /// Période d'une balance (intervalle de dates ou période de situation).
    /// </summary>
    [DataContract]
    [KnownType(typeof(PeriodeIntervalleDateBalance))]
    [KnownType(typeof(PeriodeDeSituationBalance))]
    public abstract class PeriodeBalanceBase
    {
    }
}
