namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques
{
	/// <summary>
	/// Classe proxy permettant au client d'accéder aux services de CalculAnalytiqueStreamingService et à la mécanique du streaming.
	/// </summary>
	public class CalculAnalytiqueStreamingServiceProxy : Lanlavik.ServiceModel.ServiceProviderHelper<ICalculAnalytiqueStreamingService>
	{
		#region Constructeur

		/// <summary>
		/// Streaming is not configured in this constructor; only ICalculAnalytiqueStreamingService
		/// as type argument marks this proxy.
		/// </summary>
		public CalculAnalytiqueStreamingServiceProxy() : base()
		{ }

		#endregion
	}
}
