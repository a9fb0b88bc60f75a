
namespace Lanlavik.Compta.ComptaGenerale.Collaboratif
{
	/// <summary>
	/// Classe proxy permettant au client d'accéder aux services de DroitOutilExterneService.
	/// </summary>
	public class DroitOutilExterneServiceProxy : Lanlavik.ServiceModel.ServiceProviderHelper<IDroitOutilExterneService>
	{
		#region Constructeur

		/// <summary>
		/// Empty constructor; the base helper for IDroitOutilExterneService receives no endpoint or
		/// option from here.
		/// </summary>
		public DroitOutilExterneServiceProxy() : base()
		{ }

		#endregion
	}
}
