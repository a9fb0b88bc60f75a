using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Reglements
{
    /// <summary>
    /// Paramètres de l'enregistrement d'un lot de règlements des tiers.
    /// </summary>
    [DataContract]
    public class ParametresReglementTiersCptTypeRglt
    {
        /// <summary>
        /// Numéro du lot de virement (null hors virement).
        /// </summary>
        [DataMember]
        public string NoLotVirement { get; set; }

        /// <summary>
        /// La comptabilisation du lot est en cours.
        /// </summary>
        [DataMember]
        public bool EstComptabilisationEnCours { get; set; }
    }
}
