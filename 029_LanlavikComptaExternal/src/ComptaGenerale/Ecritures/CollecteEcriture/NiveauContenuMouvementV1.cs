using System.Runtime.Serialization;

namespace Lanlavik.Compta.External.ComptaGenerale.Ecritures.CollecteEcriture
{
    /// <summary>
    /// Parties d'un mouvement demandées au chargement
    /// </summary>
    [DataContract]
    public class NiveauContenuMouvementV1
    {
        /// <summary>
        /// La clé est demandée
        /// </summary>
        [DataMember]
        public bool EstCleDemandee { get; set; }

        /// <summary>
        /// Les informations de base sont demandées
        /// </summary>
        [DataMember]
        public bool EstInfosBaseDemandee { get; set; }

        /// <summary>
        /// Les informations complémentaires sont demandées
        /// </summary>
        [DataMember]
        public bool EstInfosComplementaireDemandee { get; set; }

        /// <summary>
        /// Les informations de saisie sont demandées
        /// </summary>
        [DataMember]
        public bool EstInfosSaisieDemandee { get; set; }

        /// <summary>
        /// Les informations de TVA sont demandées
        /// </summary>
        [DataMember]
        public bool EstInfosTVADemandee { get; set; }

        /// <summary>
        /// La TVA des tiers est demandée
        /// </summary>
        [DataMember]
        public bool EstInfosTVATiersDemandee { get; set; }

        /// <summary>
        /// Les affectations analytiques sont demandées
        /// </summary>
        [DataMember]
        public bool EstInfosAnalytiqueDemandee { get; set; }

        /// <summary>
        /// Les échéances sont demandées
        /// </summary>
        [DataMember]
        public bool EstInfosEcheancesDemandee { get; set; }
    }
}
