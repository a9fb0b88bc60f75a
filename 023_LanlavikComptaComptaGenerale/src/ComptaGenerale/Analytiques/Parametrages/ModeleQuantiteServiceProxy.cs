
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages
{
	/// <summary>
	/// Classe proxy permettant au client d'accéder aux services de ModeleQuantiteService.
	/// </summary>
	public class ModeleQuantiteServiceProxy : Lanlavik.ServiceModel.ServiceProviderHelper<IModeleQuantiteService>
	{
		#region Constructeur

		/// <summary>
		/// No state or setup here; IModeleQuantiteService as type argument is the proxy's only
		/// configuration.
		/// </summary>
		public ModeleQuantiteServiceProxy() : base()
		{ }

		#endregion
	}
}
