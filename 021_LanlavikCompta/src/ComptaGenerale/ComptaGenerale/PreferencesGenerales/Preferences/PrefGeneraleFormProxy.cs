using Lanlavik.Windows;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.PreferencesGenerales.Preferences
{
	/// <summary>
	/// PrefGeneraleForm UI Proxy.
	/// </summary>
	public class PrefGeneraleFormProxy : UIFormProxy<PrefGeneraleFormProxy>
	{
		/// <summary>
		/// Creates a instance of PrefGeneraleForm UI Proxy.
		/// </summary>
		public PrefGeneraleFormProxy()
			:base("CO.ComptaGenerale.UI", "Lanlavik.Compta.ComptaGenerale.ComptaGenerale.PreferencesGenerales.Preferences.PrefGeneraleForm")
		{
		}
	}
}
