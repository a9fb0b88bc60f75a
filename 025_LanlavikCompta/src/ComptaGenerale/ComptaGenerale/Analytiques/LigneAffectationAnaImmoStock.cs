using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques
{
    /// <summary>
    /// Ligne d'affectation analytique d'une immobilisation ou d'un stock, désignée par codes.
    /// </summary>
    [DataContract]
    public class LigneAffectationAnaImmoStock
    {
        /// <summary> Code de l'activité. </summary>
        [DataMember]
        public string CodeActivite { get; set; }

        /// <summary> Découpe du code de l'activité. </summary>
        [DataMember]
        public string Decoupe { get; set; }

        /// <summary> Code de la quantité. </summary>
        [DataMember]
        public string CodeQuantite { get; set; }

        /// <summary> Pourcentage affecté. </summary>
        [DataMember]
        public decimal? Pourcentage { get; set; }

        /// <summary> Répartition au prorata. </summary>
        [DataMember]
        public bool EstRepartitionProrata { get; set; }
    }
}
