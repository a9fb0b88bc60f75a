
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.DettesEtCreances
{
	/// <summary>
	/// Classe proxy permettant au client d'accéder aux services de TDCLettrageService.
	/// </summary>
	public class TDCLettrageServiceProxy : Lanlavik.ServiceModel.ServiceProviderHelper<ITDCLettrageService>
	{
		#region Constructeur

		/// <summary>
		/// Adds no behaviour; ITDCLettrageService as type argument alone sets the contract this
		/// proxy reaches.
		/// </summary>
		public TDCLettrageServiceProxy() : base()
		{ }

		#endregion
	}
}
