namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques
{
	/// <summary>
	/// Classe proxy permettant au client d'accéder aux services de RepartitionAnalytiqueImmoStockService.
	/// </summary>
	public class RepartitionAnalytiqueImmoStockServiceProxy : Lanlavik.ServiceModel.ServiceProviderHelper<IRepartitionAnalytiqueImmoStockService>
	{
		#region Constructeur

		/// <summary>
		/// Adds no state; the IRepartitionAnalytiqueImmoStockService type argument is all that sets
		/// this proxy apart.
		/// </summary>
		public RepartitionAnalytiqueImmoStockServiceProxy() : base()
		{ }

		#endregion
	}
}
