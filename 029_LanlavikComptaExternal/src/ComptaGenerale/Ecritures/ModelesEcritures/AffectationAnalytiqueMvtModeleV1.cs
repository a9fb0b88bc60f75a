using System;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.External.ComptaGenerale.Ecritures.ModelesEcritures
{
    /// <summary>
    /// Affectation analytique d'un mouvement de modèle d'écriture
    /// </summary>
    [DataContract]
    public class AffectationAnalytiqueMvtModeleV1
    {
        /// <summary>
        /// Ordre
        /// </summary>
        [DataMember]
        public int Ordre { get; set; }

        /// <summary>
        /// Code de l'axe
        /// </summary>
        [DataMember]
        public string CodeAxe { get; set; }

        /// <summary>
        /// Code de l'activité
        /// </summary>
        [DataMember]
        public string CodeActivite { get; set; }

        /// <summary>
        /// Code du découpage
        /// </summary>
        [DataMember]
        public string CodeDecoupe { get; set; }

        /// <summary>
        /// Code de la quantité
        /// </summary>
        [DataMember]
        public string CodeQuantite { get; set; }

        /// <summary>
        /// Pourcentage
        /// </summary>
        [DataMember]
        public decimal? Pourcentage { get; set; }

        /// <summary>
        /// La répartition est au prorata
        /// </summary>
        [DataMember]
        public bool EstRepartitionProrata { get; set; }
    }
}
