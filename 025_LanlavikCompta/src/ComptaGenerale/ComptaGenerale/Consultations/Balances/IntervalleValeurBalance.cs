using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances
{
    /// <summary>
    /// Intervalle de valeurs (bornes facultatives) filtrant une balance.
    /// </summary>
    [DataContract]
    public class IntervalleValeurBalance
    {
        /// <summary> Valeur minimale. </summary>
        [DataMember]
        public decimal? ValeurMini { get; set; }

        /// <summary> Valeur maximale. </summary>
        [DataMember]
        public decimal? ValeurMaxi { get; set; }
    }
}
