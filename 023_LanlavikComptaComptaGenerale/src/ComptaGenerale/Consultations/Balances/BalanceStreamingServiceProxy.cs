
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances
{
	/// <summary>
	/// Classe proxy permettant au client d'accéder au service BalanceStreamingService et à la mécanique du streaming.
	/// </summary>
	public class BalanceStreamingServiceProxy : Lanlavik.ServiceModel.ServiceProviderHelper<IBalanceStreamingService>
	{
		#region Constructeur

		/// <summary>
		/// Streaming behaviour is not set up here; only IBalanceStreamingService as type argument
		/// distinguishes this proxy.
		/// </summary>
		public BalanceStreamingServiceProxy() : base()
		{ }

		#endregion
	}
}
