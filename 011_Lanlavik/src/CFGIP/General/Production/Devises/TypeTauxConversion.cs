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
        Fiscal = 1,

        /// <summary>
        /// Taux d'achat, échangé en interop sous le code 1 : celui du taux fiscal
        /// </summary>
        Achat = Fiscal,

        /// <summary>
        /// Taux de vente, échangé en interop sous le code 0 : celui du taux bancaire
        /// </summary>
        Vente = Bancaire
    }
}
