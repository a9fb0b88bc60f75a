
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations
{
	/// <summary>
	/// Classe proxy permettant au client d'accéder aux services de ConsultationMvtService.
	/// </summary>
	public class ConsultationMvtServiceProxy : Lanlavik.ServiceModel.ServiceProviderHelper<IConsultationMvtService>
	{
		#region Constructeur

		/// <summary>
		/// Passes nothing to the base, so IConsultationMvtService calls depend wholly on the
		/// inherited helper.
		/// </summary>
		public ConsultationMvtServiceProxy() : base()
		{ }

		#endregion
	}
}
