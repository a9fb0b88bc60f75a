
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Documents
{
	/// <summary>
	/// Classe proxy permettant au client d'accéder aux services de DocumentBannetteService.
	/// </summary>
	public class DocumentBannetteServiceProxy : Lanlavik.ServiceModel.ServiceProviderHelper<IDocumentBannetteService>
	{
		#region Constructeur

		/// <summary>
		/// A parameterless constructor; all channel behaviour for IDocumentBannetteService is left
		/// to the base helper.
		/// </summary>
		public DocumentBannetteServiceProxy() : base()
		{ }

		#endregion
	}
}
