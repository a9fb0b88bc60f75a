
namespace Lanlavik.Compta.ComptaGenerale.Administrations.Licence
{
	/// <summary>
	/// Classe proxy permettant au client d'accéder aux services de LicenceStreamingService et à la mécanique du streaming.
	/// </summary>
	public class LicenceStreamingServiceProxy : Lanlavik.ServiceModel.ServiceProviderHelper<ILicenceStreamingService>
	{
		#region Constructeur

		/// <summary>
		/// Streaming is not set up here; only ILicenceStreamingService as type argument marks this
		/// proxy.
		/// </summary>
		public LicenceStreamingServiceProxy() : base()
		{ }

		#endregion
	}
}
