using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures
{
    /// <summary>
    /// Affectation analytique d'un mouvement d'écriture modèle, désignée par codes.
    /// </summary>
    [DataContract]
    public class AffectationAnalytiqueMvtModele
    {
        /// <summary> Code de l'axe. </summary>
        [DataMember]
        public string CodeAxe { get; set; }

        /// <summary> Code de l'activité. </summary>
        [DataMember]
        public string CodeActivite { get; set; }

        /// <summary> Code de la découpe. </summary>
        [DataMember]
        public string CodeDecoupe { get; set; }

        /// <summary> Code de la quantité. </summary>
        [DataMember]
        public string CodeQuantite { get; set; }

        /// <summary> Pourcentage. </summary>
        [DataMember]
        public decimal? Prc { get; set; }

        /// <summary> Ordre. </summary>
        [DataMember]
        public int Ordre { get; set; }

        /// <summary> La répartition se fait au prorata. </summary>
        [DataMember]
        public bool EstRepartitionProrata { get; set; }
    }
}
