/*
 * Lists reasons for a charge or fee on an invoice. EnumValueDescription pairs each member with its
 * name and a code of two or three letters, such as FC for FraisDeTransport.
 */
using Lanlavik.Data;

namespace Lanlavik.Data.FacturX.Basic.Enums
{
    public enum MotifsCharge
    {
        [EnumValueDescription("RemisePourPublicite", "AA")]
        RemisePourPublicite,

        [EnumValueDescription("SupplementEmballage", "ABL")]
        SupplementEmballage,

        [EnumValueDescription("AutresServices", "ADR")]
        AutresServices,

        [EnumValueDescription("CommandePaletteComplete", "ADS")]
        CommandePaletteComplete,

        /// <summary>
        /// Enlèvement keeps its accent in both the member name and the description string.
        /// </summary>
        [EnumValueDescription("Enlèvement", "ADT")]
        Enlèvement,

        [EnumValueDescription("FraisDeTransport", "FC")]
        FraisDeTransport,

        [EnumValueDescription("FraisFinanciers", "FI")]
        FraisFinanciers,

        [EnumValueDescription("Etiquetage", "LA")]
        Etiquetage
    }

}
