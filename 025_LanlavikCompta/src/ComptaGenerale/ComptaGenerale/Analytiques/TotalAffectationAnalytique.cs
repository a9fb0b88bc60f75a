using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques
{
    /// <summary>
    /// Total d'une répartition analytique (à répartir, réparti ou restant) : montant, quantités et pourcentage.
    /// </summary>
    [DataContract]
    public class TotalAffectationAnalytique : MtQtAnalytique
    {
        /// <summary> Pourcentage. </summary>
        [DataMember]
        public decimal? Pourcentage { get; set; }
    }
}
