using Lanlavik.Windows;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes
{
	/// <summary>
	/// SuppressionComptesNonUtilisesForm UI Proxy.
	/// </summary>
	public class SuppressionComptesNonUtilisesFormProxy : UIFormProxy<SuppressionComptesNonUtilisesFormProxy>
	{
		/// <summary>
		/// Creates a instance of SuppressionComptesNonUtilisesForm UI Proxy.
		/// </summary>
		public SuppressionComptesNonUtilisesFormProxy()
			:base("CO.ComptaGenerale.UI", "Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.SuppressionComptesNonUtilisesForm")
		{
		}
	}
}
