using System.Runtime.Serialization;

namespace Lanlavik.Compta.External.ComptaGenerale.Analytiques
{
    /// <summary>
    /// Montant et quantités d'une affectation analytique
    /// </summary>
    [DataContract]
    public class MtQtAnalytiqueV1
    {
        /// <summary>
        /// Montant
        /// </summary>
        [DataMember]
        public decimal? Montant { get; set; }

        /// <summary>
        /// Première quantité
        /// </summary>
        [DataMember]
        public decimal? Quantite1 { get; set; }

        /// <summary>
        /// Seconde quantité
        /// </summary>
        [DataMember]
        public decimal? Quantite2 { get; set; }
    }
}
