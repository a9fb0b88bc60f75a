using Lanlavik.Data;

namespace Lanlavik.CFGIP.General.Parametres.Tiers
{
    /// <summary>
    /// Types de comptabilité tenue
    /// </summary>
    [EnumDescription("ReferenceResources.IXLEFEN.TypeComptabiliteTenu")]
    public enum TypeComptabiliteTenu
    {
        /// <summary>
        /// Hors taxe
        /// </summary>
        [EnumValueDescription("Hors taxe", 0)]
        HorsTaxe = 0,
        
        /// <summary>
        /// Taxe incluse
        /// </summary>
        [EnumValueDescription("Taxe incluse", 1)]
        TaxeIncluse = 1
    }
}
