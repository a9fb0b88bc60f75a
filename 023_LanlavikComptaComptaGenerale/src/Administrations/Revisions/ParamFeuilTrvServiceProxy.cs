
namespace Lanlavik.Compta.ComptaGenerale.Administrations.Revisions
{
	/// <summary>
	/// Classe proxy permettant au client d'accéder aux services de ParamFeuilTrvService.
	/// </summary>
	public class ParamFeuilTrvServiceProxy : Lanlavik.ServiceModel.ServiceProviderHelper<IParamFeuilTrvService>
	{
		#region Constructeur

		/// <summary>
		/// Adds nothing; IParamFeuilTrvService as type argument is the proxy's sole configuration.
		/// </summary>
		public ParamFeuilTrvServiceProxy() : base()
		{ }

		#endregion
	}
}
