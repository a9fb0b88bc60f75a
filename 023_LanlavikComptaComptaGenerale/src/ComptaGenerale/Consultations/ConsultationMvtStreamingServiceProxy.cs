
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations
{
	/// <summary>
	/// Classe proxy permettant au client d'accéder aux services de ConsultationMvtStreamingService et à la mécanique du streaming.
	/// </summary>
	public class ConsultationMvtStreamingServiceProxy : Lanlavik.ServiceModel.ServiceProviderHelper<IConsultationMvtStreamingService>
	{
		#region Constructeur

		/// <summary>
		/// The streaming contract is chosen only through the type argument; this constructor adds
		/// no streaming-specific setup.
		/// </summary>
		public ConsultationMvtStreamingServiceProxy() : base()
		{ }

		#endregion
	}
}
