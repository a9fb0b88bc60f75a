using System.Runtime.Serialization;

namespace Lanlavik.CFGIP.General.Tiers
{
    /// <summary>
    /// Réponse à la lecture des tiers mainteneurs
    /// </summary>
    [DataContract]
    public class GetTiersMainteneursResponseV1
    {
        /// <summary>
        /// Indique si le mainteneur est l'éditeur
        /// </summary>
        [DataMember]
        public bool IsTiersMainteneurLANLAVIK { get; set; }

        /// <summary>
        /// Codes des tiers mainteneurs
        /// </summary>
        [DataMember]
        public string[] TiersMainteneurs { get; set; }
    }
}
