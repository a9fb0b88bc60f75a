
namespace Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.Declarations
{
	/// <summary>
	/// Classe proxy permettant au client d'accéder aux services de DeclarationParametrageService.
	/// </summary>
	public class DeclarationParametrageServiceProxy : Lanlavik.ServiceModel.ServiceProviderHelper<IDeclarationParametrageService>
	{
		#region Constructeur

		/// <summary>
		/// Passes nothing to the base, so IDeclarationParametrageService alone identifies the
		/// contract the inherited helper serves.
		/// </summary>
		public DeclarationParametrageServiceProxy() : base()
		{ }

		#endregion
	}
}
