/*
 * Typed handle on ParametrerScenarioActuPrefUtilForm with no methods beyond those of UIFormProxy.
 */
namespace Lanlavik.Compta.ComptaGenerale.Administrations.Preferences
{
    using Lanlavik.Windows;

    public class ParametrerScenarioActuPrefUtilFormProxy : Lanlavik.Windows.UIFormProxy<ParametrerScenarioActuPrefUtilFormProxy>
	{
		/// <summary>
		/// Both arguments are constant strings, so every instance targets the same screen.
		/// </summary>
		public ParametrerScenarioActuPrefUtilFormProxy()
			: base("CO.ComptaGenerale.UI", "Lanlavik.Compta.ComptaGenerale.Administrations.Preferences.ParametrerScenarioActuPrefUtilForm")
		{
		}
	}
}
