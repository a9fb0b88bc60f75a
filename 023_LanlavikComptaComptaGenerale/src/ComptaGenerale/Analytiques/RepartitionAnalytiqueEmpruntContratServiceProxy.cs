namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques
{
	/// <summary>
	/// Classe proxy permettant au client d'accéder aux services de RepartitionAnalytiqueEmpruntContratService.
	/// </summary>
	public class RepartitionAnalytiqueEmpruntContratServiceProxy : Lanlavik.ServiceModel.ServiceProviderHelper<IRepartitionAnalytiqueEmpruntContratService>
	{
		#region Constructeur

		/// <summary>
		/// The constructor passes nothing on, so IRepartitionAnalytiqueEmpruntContratService alone
		/// identifies the contract the base helper serves.
		/// </summary>
		public RepartitionAnalytiqueEmpruntContratServiceProxy() : base()
		{ }

		#endregion
	}
}
