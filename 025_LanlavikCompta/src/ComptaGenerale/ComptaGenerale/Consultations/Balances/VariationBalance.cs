using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances
{
    /// <summary>
    /// Filtres sur les variations entre périodes d'une balance.
    /// </summary>
    [DataContract]
    public class VariationBalance
    {
        /// <summary> Variation entre P et P-1. </summary>
        [DataMember]
        public PeriodeVariationBalance PPmoins1 { get; set; }

        /// <summary> Variation entre P-1 et P-2. </summary>
        [DataMember]
        public PeriodeVariationBalance PMoins1PMoins2 { get; set; }
    }
}
