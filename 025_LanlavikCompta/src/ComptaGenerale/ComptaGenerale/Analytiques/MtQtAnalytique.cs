using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques
{
    /// <summary>
    /// Montant et quantités affectés à une ligne d'affectation analytique.
    /// </summary>
    [DataContract]
    public class MtQtAnalytique
    {
        /// <summary> Montant affecté. </summary>
        [DataMember]
        public decimal? Montant { get; set; }

        /// <summary> Première quantité affectée. </summary>
        [DataMember]
        public decimal? Quantite1 { get; set; }

        /// <summary> Seconde quantité affectée. </summary>
        [DataMember]
        public decimal? Quantite2 { get; set; }
    }
}
