namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Preferences
{
	/// <summary>
	/// Classe proxy permettant au client d'accéder aux services de AnalytiquePrefService.
	/// </summary>
	public class AnalytiquePrefServiceProxy : Lanlavik.ServiceModel.ServiceProviderHelper<IAnalytiquePrefService>
	{
		#region Constructeur

		/// <summary>
		/// Only the IAnalytiquePrefService type argument tells the base helper which contract to
		/// serve.
		/// </summary>
		public AnalytiquePrefServiceProxy() : base()
		{ }

		#endregion
	}
}
