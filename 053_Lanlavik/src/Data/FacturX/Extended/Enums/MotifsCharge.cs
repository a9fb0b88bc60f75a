/*
 * Lists charge reasons, each tagged by EnumValueDescription with its own member name and a short
 * code, such as FC for FraisDeTransport. Values run 0 to 7 in declaration order.
 */
using System.Xml.Serialization;

namespace Lanlavik.Data.FacturX.Extended.Enums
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

		[EnumValueDescription("Enlèvement", "ADT")]
		Enlèvement,

		[EnumValueDescription("FraisDeTransport", "FC")]
		FraisDeTransport,

		[EnumValueDescription("FraisFinanciers", "FI")]
		FraisFinanciers,

		[EnumValueDescription("Etiquetage", "LA")]
		Etiquetage,
	}
}
