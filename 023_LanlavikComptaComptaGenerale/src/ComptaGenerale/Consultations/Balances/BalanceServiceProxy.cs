
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances
{
	/// <summary>
	/// Classe proxy permettant au client d'accéder aux services de BalanceService.
	/// </summary>
	public class BalanceServiceProxy : Lanlavik.ServiceModel.ServiceProviderHelper<IBalanceService>
	{
		#region Constructeur

		/// <summary>
		/// No arguments reach the base; IBalanceService is named only by the type argument.
		/// </summary>
		public BalanceServiceProxy() : base()
		{ }

		#endregion
	}
}
