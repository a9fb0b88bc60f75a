
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Soldes
{
	/// <summary>
	/// Classe proxy permettant au client d'accéder aux services de ExtractionSoldesService.
	/// </summary>
	public class ExtractionSoldesServiceProxy : Lanlavik.ServiceModel.ServiceProviderHelper<IExtractionSoldesService>
	{
		#region Constructeur

		/// <summary>
		/// Empty constructor: the base helper for IExtractionSoldesService receives no endpoint or
		/// option from here.
		/// </summary>
		public ExtractionSoldesServiceProxy() : base()
		{ }

		#endregion
	}
}
