using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Reglements
{
    /// <summary>
    /// Lot de règlements des tiers à enregistrer, avec les paramètres de l'enregistrement.
    /// </summary>
    [DataContract]
    public class ReglementTiersLotAEnregistrer
    {
        /// <summary>
        /// Lot de règlements.
        /// </summary>
        [DataMember]
        public ReglementTiersLot Reglement { get; set; }

        /// <summary>
        /// Paramètres de l'enregistrement du lot.
        /// </summary>
        [DataMember]
        public ParametresReglementTiersCptTypeRglt Parametres { get; set; }
    }
}
