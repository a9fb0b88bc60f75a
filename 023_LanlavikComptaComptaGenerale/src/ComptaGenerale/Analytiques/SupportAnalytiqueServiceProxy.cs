namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques
{
	/// <summary>
	/// Classe proxy permettant au client d'accéder aux services de SupportAnalytiqueService.
	/// </summary>
	public class SupportAnalytiqueServiceProxy : Lanlavik.ServiceModel.ServiceProviderHelper<ISupportAnalytiqueService>
	{
		#region Constructeur

		/// <summary>
		/// Only the ISupportAnalytiqueService type argument decides which contract the base helper
		/// serves.
		/// </summary>
		public SupportAnalytiqueServiceProxy() : base()
		{ }

		#endregion
	}
}
