namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques
{
	/// <summary>
	/// Classe proxy permettant au client d'accéder aux services de RepartitionAnalytiqueService.
	/// </summary>
	public class RepartitionAnalytiqueServiceProxy : Lanlavik.ServiceModel.ServiceProviderHelper<IRepartitionAnalytiqueService>
	{
		#region Constructeur

		/// <summary>
		/// Parameterless; the base helper for IRepartitionAnalytiqueService gets no endpoint or
		/// option from here.
		/// </summary>
		public RepartitionAnalytiqueServiceProxy() : base()
		{ }

		#endregion
	}
}
