
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Parametrages
{
	/// <summary>
	/// Classe proxy permettant au client d'accéder aux services de ParamReleveBancaireService.
	/// </summary>
	public class ParamReleveBancaireServiceProxy : Lanlavik.ServiceModel.ServiceProviderHelper<IParamReleveBancaireService>
	{
		#region Constructeur

		/// <summary>
		/// Only the type argument IParamReleveBancaireService tells the base helper which contract
		/// this proxy serves; nothing is added here.
		/// </summary>
		public ParamReleveBancaireServiceProxy() : base()
		{ }

		#endregion
	}
}
