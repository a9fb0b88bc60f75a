/*
 * Lists VAT categories for invoice amounts. EnumValueDescription pairs each member with a name
 * string and a short code, for example S for TauxStandard and AE for Autoliquidation.
 */
using Lanlavik.Data;

namespace Lanlavik.Data.FacturX.Basic.Enums
{
    /// <summary>
    /// The type-level attribute takes one dotted key string, while each member's attribute takes a
    /// name and a code.
    /// </summary>
    [EnumDescription("IXLEFEN.Prototype.FacturX.CategoriesTVA")]
    public enum CategoriesTVA
    {
        [EnumValueDescription("TauxStandard", "S")]
        TauxStandard,

        [EnumValueDescription("TauxZero", "Z")]
        TauxZero,

        [EnumValueDescription("Exempte", "E")]
        Exempte,

        /// <summary>
        /// AE is the only two-letter code here; every other category uses one letter.
        /// </summary>
        [EnumValueDescription("Autoliquidation", "AE")]
        Autoliquidation,

        [EnumValueDescription("AutoliquidationLivraisonIntracommunautaire", "K")]
        AutoliquidationLivraisonIntracommunautaire,

        [EnumValueDescription("ExempteExportHorsUE", "G")]
        ExempteExportHorsUE,

        [EnumValueDescription("HorsPerimetreApplication", "O")]
        HorsPerimètreApplication,

        [EnumValueDescription("IlesCanaries", "L")]
        IlesCanaries,

        [EnumValueDescription("CeutaEtMellila", "M")]
        CeutaEtMellila
    }

}
