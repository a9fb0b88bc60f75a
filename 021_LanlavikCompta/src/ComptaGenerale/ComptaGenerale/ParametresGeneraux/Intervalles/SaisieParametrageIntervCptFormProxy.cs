using Lanlavik.Windows;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Intervalles
{
	/// <summary>
	/// SaisieParametrageIntervCptForm UI Proxy.
	/// </summary>
	public class SaisieParametrageIntervCptFormProxy : UIFormProxy<SaisieParametrageIntervCptFormProxy>
	{
		/// <summary>
		/// Creates a instance of SaisieParametrageIntervCptForm UI Proxy.
		/// </summary>
		public SaisieParametrageIntervCptFormProxy()
			:base("CO.ComptaGenerale.UI", "Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Intervalles.SaisieParametrageIntervCptForm")
		{
		}
	}
}
