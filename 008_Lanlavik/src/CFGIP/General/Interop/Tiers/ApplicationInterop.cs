using System.Runtime.Serialization;

namespace Lanlavik.CFGIP.General.Interop.Tiers
{
	/// <summary>
	/// Enumérable des applications de la famille
	/// </summary>
	[DataContract(Namespace = "")]
	public enum ApplicationInterop
	{
		/// <summary>
		/// EnumMember names and numbers 0 to 4 are the wire values exchanged with the native side.
		/// </summary>
		[EnumMember(Value = "Tortalia")]
		Tortalia = 0,
		[EnumMember(Value = "CalreLix")]
		CalreLix = 1,
		[EnumMember(Value = "Isafact")]
		Isafact = 2,
		[EnumMember(Value = "Isapaye")]
		Isapaye = 3,
		/// <summary>
		/// IXLEFEN is also the fallback when converting unknown values to Application.
		/// </summary>
		[EnumMember(Value = "IXLEFEN")]
		IXLEFEN = 4,
	}
}
