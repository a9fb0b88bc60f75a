using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances
{
    /// <summary>
    /// Filtres sur la variation entre deux périodes d'une balance.
    /// </summary>
    [DataContract]
    public class PeriodeVariationBalance
    {
        /// <summary> Variation en valeur. </summary>
        [DataMember]
        public IntervalleValeurBalance Valeur { get; set; }

        /// <summary> Variation en pourcentage. </summary>
        [DataMember]
        public IntervalleValeurBalance Pourcentage { get; set; }

        /// <summary> Variation de la quantité 1. </summary>
        [DataMember]
        public IntervalleValeurBalance Quantite1 { get; set; }

        /// <summary> Variation de la quantité 2. </summary>
        [DataMember]
        public IntervalleValeurBalance Quantite2 { get; set; }
    }
}
