namespace Lanlavik.Compta.ComptaGenerale.MigrationsVersWeb.Immobilisations.Enums
{
    /// <summary>
    /// Energie d'un véhicule
    /// </summary>
    /// <remarks>D'après Lanlavik.Prototype.Models.EnergyType</remarks>
    public enum EnergyTypeImport
    {
        /// <summary>
        /// Bicarburation essence/GPL
        /// </summary>
        BicarburationEssenceGPL = 0,

        /// <summary>
        /// Électricité
        /// </summary>
        Electricite = 1,

        /// <summary>
        /// Bicarburation essence/Gaz naturel
        /// </summary>
        BicarbucationEssenceGazNaturel = 2,

        /// <summary>
        /// Essence
        /// </summary>
        Essence = 3,

        /// <summary>
        /// Flex Fuel (biocarburant)
        /// </summary>
        FlexFuel = 4,

        /// <summary>
        /// Gaz Naturel
        /// </summary>
        GazNaturel = 5,

        /// <summary>
        /// Gazole
        /// </summary>
        Gazole = 6,

        /// <summary>
        /// Exclusivement GPL
        /// </summary>
        ExclusivementGPL = 7,

        /// <summary>
        /// Gazole/Electricité
        /// </summary>
        GazoleElectricite = 8,

        /// <summary>
        /// Electriqu/Essence Rech
        /// </summary>
        ElectriqueEssenceRech = 9,

        /// <summary>
        /// Electrique/Essence Non Rech
        /// </summary>
        ElectriqueEssenceNonRech = 10,

        /// <summary>
        /// Electrique/Diesel Rech
        /// </summary>
        ElectriqueDieselRech = 11
    }
}
