
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Journaux
{
	/// <summary>
	/// Classe proxy permettant au client d'accéder aux services de ConsultationAvancementSaisieJnlService.
	/// </summary>
	public class ConsultationAvancementSaisieJnlServiceProxy : Lanlavik.ServiceModel.ServiceProviderHelper<IConsultationAvancementSaisieJnlService>
	{
		#region Constructeur

		/// <summary>
		/// Passes nothing to the base, so the IConsultationAvancementSaisieJnlService contract
		/// named by the type argument is the proxy's sole configuration.
		/// </summary>
		public ConsultationAvancementSaisieJnlServiceProxy() : base()
		{ }

		#endregion
	}
}
