using System.ServiceModel;

namespace Lanlavik.ServiceModel.Configuration
{
	/// <summary>
	/// Abonné aux appels passés par un <see cref="ServiceProvider"/> (traces, diagnostics)
	/// </summary>
	public interface IServiceProviderCallEvents
	{
		/// <summary>
		/// Appelé à l'abonnement auprès du fournisseur de services
		/// </summary>
		/// <param name="owner">Fournisseur de services</param>
		void OnRegister(ServiceProvider owner);

		/// <summary>
		/// Appelé au désabonnement
		/// </summary>
		void OnUnRegister();

		/// <summary>
		/// Appelé avant chaque appel
		/// </summary>
		void BeforeCall(CallDescription serviceInfos);

		/// <summary>
		/// Appelé après chaque appel, qu'il ait réussi ou non
		/// </summary>
		void AfterCall(CallDescription serviceInfos);

		/// <summary>
		/// Appelé à la création de chaque fabrique de canaux
		/// </summary>
		void OnCreateChannel(ChannelFactory channelFactory);
	}
}
