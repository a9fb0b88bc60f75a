
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.DettesEtCreances
{
	/// <summary>
	/// Classe proxy permettant au client d'accéder aux services de TDCCompteService.
	/// </summary>
	public class TDCCompteServiceProxy : Lanlavik.ServiceModel.ServiceProviderHelper<ITDCCompteService>
	{
		#region Constructeur

		/// <summary>
		/// Parameterless; only ITDCCompteService as type argument selects the contract the base
		/// helper serves.
		/// </summary>
		public TDCCompteServiceProxy() : base()
		{ }

		#endregion
	}
}
