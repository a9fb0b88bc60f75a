/*
 * Lists vehicle energy sources 0 to 11. Under the SourceEnergie resource, EnumValueDescription
 * pairs each one with a resource key and with its value as a string.
 */
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.Contrat {
    [EnumDescription("ReferenceResources.CO_COMMUN.SourceEnergie")]
    public enum EnumSourceEnergieVehicule
    {
        [EnumValueDescription("BiCarbuEssenceGPL", "0")]
        BicarburationEssenceGPL = 0,

        [EnumValueDescription("Electricite", "1")]
        Electricite = 1,

        /// <summary>
        /// The key BiCarbuEssenceGN differs from the member name BicarbucationEssenceGazNaturel, as
        /// do several keys here. Renaming a member leaves its key unchanged, and the description
        /// refers to the key.
        /// </summary>
        [EnumValueDescription("BiCarbuEssenceGN", "2")]
        BicarbucationEssenceGazNaturel = 2,

        [EnumValueDescription("Essence", "3")]
        Essence = 3,

        [EnumValueDescription("Flexfuel", "4")]
        FlexFuel = 4,

        [EnumValueDescription("GazNaturel", "5")]
        GazNaturel = 5,

        [EnumValueDescription("Gazole", "6")]
        Gazole = 6,

        [EnumValueDescription("ExclusivGPL", "7")]
        ExclusivementGPL = 7,

        [EnumValueDescription("GazoleElectricite", "8")]
        GazoleElectricite = 8,

        [EnumValueDescription("ElectriqueEssenceRech", "9")]
        ElectriqueEssenceRech = 9,

        [EnumValueDescription("ElectriqueEssenceNonRech", "10")]
        ElectriqueEssenceNonRech = 10,

        [EnumValueDescription("ElectriqueDieselRech", "11")]
        ElectriqueDieselRech = 11
    }
}
