using Lanlavik.Windows;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportSituations
{
	/// <summary>
	/// ImportSituationForm UI Proxy.
	/// </summary>
	public class ImportSituationFormProxy : UIFormProxy<ImportSituationFormProxy>
	{
		/// <summary>
		/// Creates a instance of ImportSituationForm UI Proxy.
		/// </summary>
		public ImportSituationFormProxy()
			:base("CO.ComptaGenerale.UI", "Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportSituations.ImportSituationForm")
		{
		}
	}
}
