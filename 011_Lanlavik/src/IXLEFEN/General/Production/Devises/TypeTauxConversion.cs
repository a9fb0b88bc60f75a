using Lanlavik.Data;

namespace Lanlavik.CFGIP.General.Production.Devises
{
    /// <summary>
    /// Types de taux de conversion
    /// </summary>
    [EnumDescription("IXLEFEN.General.Production.Devises.TypeTauxConversion")]
    public enum TypeTauxConversion
    {
        /// <summary>
        /// Bancaire
        /// </summary>
        [EnumValueDescription("Bancaire")]
        Bancaire = 0,

        /// <summary>
        /// Fiscal
        /// </summary>
        [EnumValueDescription("Fiscal")]
        Fiscal = 1
    }
}
