namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Declarations
{
	/// <summary>
	/// Classe proxy permettant au client d'accéder aux services de DeclarationService.
	/// </summary>
	public class DeclarationServiceProxy : Lanlavik.ServiceModel.ServiceProviderHelper<IDeclarationService>
	{
		#region Constructeur

		/// <summary>
		/// No fields or overrides exist here; the base helper alone handles IDeclarationService
		/// calls.
		/// </summary>
		public DeclarationServiceProxy() : base()
		{ }

		#endregion
	}
}
