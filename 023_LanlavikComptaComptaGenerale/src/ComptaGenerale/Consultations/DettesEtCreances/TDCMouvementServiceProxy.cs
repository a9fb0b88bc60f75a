
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.DettesEtCreances
{
	/// <summary>
	/// Classe proxy permettant au client d'accéder aux services de TDCMouvementService.
	/// </summary>
	public class TDCMouvementServiceProxy : Lanlavik.ServiceModel.ServiceProviderHelper<ITDCMouvementService>
	{
		#region Constructeur

		/// <summary>
		/// Empty body, so calls for ITDCMouvementService go wholly through the inherited base
		/// helper.
		/// </summary>
		public TDCMouvementServiceProxy() : base()
		{ }

		#endregion
	}
}
