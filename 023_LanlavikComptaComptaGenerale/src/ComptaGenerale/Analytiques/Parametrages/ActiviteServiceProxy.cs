
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages
{
	/// <summary>
	/// Classe proxy permettant au client d'accéder aux services de ActiviteService.
	/// </summary>
	public class ActiviteServiceProxy : Lanlavik.ServiceModel.ServiceProviderHelper<IActiviteService>
	{
		#region Constructeur

		/// <summary>
		/// Empty constructor; calls for IActiviteService go entirely through the inherited base
		/// helper.
		/// </summary>
		public ActiviteServiceProxy() : base()
		{ }

		#endregion
	}
}
