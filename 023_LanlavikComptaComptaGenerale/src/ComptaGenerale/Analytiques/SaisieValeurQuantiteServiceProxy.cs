
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques
{
	/// <summary>
	/// Classe proxy permettant au client d'accéder aux services de SaisieValeurQuantiteService.
	/// </summary>
	public class SaisieValeurQuantiteServiceProxy : Lanlavik.ServiceModel.ServiceProviderHelper<ISaisieValeurQuantiteService>
	{
		#region Constructeur

		/// <summary>
		/// No arguments reach the base, so ISaisieValeurQuantiteService calls depend wholly on the
		/// inherited helper.
		/// </summary>
		public SaisieValeurQuantiteServiceProxy() : base()
		{ }

		#endregion
	}
}
