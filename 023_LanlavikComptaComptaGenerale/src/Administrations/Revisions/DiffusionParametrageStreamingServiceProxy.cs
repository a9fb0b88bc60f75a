
namespace Lanlavik.Compta.ComptaGenerale.Administrations.Revisions
{
	/// <summary>
	/// Classe proxy permettant au client d'accéder aux services de DiffusionParametrageStreamingService et à la mécanique du streaming.
	/// </summary>
	public class DiffusionParametrageStreamingServiceProxy : Lanlavik.ServiceModel.ServiceProviderHelper<IDiffusionParametrageStreamingService>
	{
		#region Constructeur

		/// <summary>
		/// Streaming is not configured here; only IDiffusionParametrageStreamingService as type
		/// argument tells the base helper which contract to serve.
		/// </summary>
		public DiffusionParametrageStreamingServiceProxy() : base()
		{ }

		#endregion
	}
}
