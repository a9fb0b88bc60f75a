/*
 * Typed handle on the TerritoiresTVAStdUIControl control, though it derives from UIFormProxy like
 * the form proxies.
 */
namespace Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.UIControls
{
    using Lanlavik.Windows;

    public class TerritoiresTVAStdUIControlProxy : Lanlavik.Windows.UIFormProxy<TerritoiresTVAStdUIControlProxy>
	{
		/// <summary>
		/// Only the target type name differs from the other proxies.
		/// </summary>
		public TerritoiresTVAStdUIControlProxy()
			: base("CO.ComptaGenerale.UI", "Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.UIControls.TerritoiresTVAStdUIControl")
		{
		}
	}
}
