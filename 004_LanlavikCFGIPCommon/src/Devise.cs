using Lanlavik.Data;

namespace Lanlavik.CFGIP.Common
{
	/// <summary>
	/// Représente les devises gérées par le système.
	/// </summary>
	[EnumDescription("CFGIP.Common.Devise")]
	public enum Devise
	{
		/// <summary>
		/// Euro.
		/// </summary>
		[EnumValueDescription("EUR", "E")]
		Euro,

		/// <summary>
		/// Franc Français.
		/// </summary>
		[EnumValueDescription("FRF", "F")]
		Franc
	}
}
