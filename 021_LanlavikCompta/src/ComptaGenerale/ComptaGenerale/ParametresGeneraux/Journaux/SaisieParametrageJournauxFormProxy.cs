using Lanlavik.Windows;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux
{
	/// <summary>
	/// SaisieParametrageJournauxForm UI Proxy.
	/// </summary>
	public class SaisieParametrageJournauxFormProxy : UIFormProxy<SaisieParametrageJournauxFormProxy>
	{
		/// <summary>
		/// Creates a instance of SaisieParametrageJournauxForm UI Proxy.
		/// </summary>
		public SaisieParametrageJournauxFormProxy()
			:base("CO.ComptaGenerale.UI", "Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.SaisieParametrageJournauxForm")
		{
		}
	}
}
