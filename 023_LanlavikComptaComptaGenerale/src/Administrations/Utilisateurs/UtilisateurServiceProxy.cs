
namespace Lanlavik.Compta.ComptaGenerale.Administrations.Utilisateurs
{
	/// <summary>
	/// Classe proxy permettant au client d'accéder aux services de UtilisateurService.
	/// </summary>
	public class UtilisateurServiceProxy : Lanlavik.ServiceModel.ServiceProviderHelper<IUtilisateurService>
	{
		#region Constructeur

		/// <summary>
		/// Parameterless; the base helper for IUtilisateurService gets no endpoint or option from
		/// here.
		/// </summary>
		public UtilisateurServiceProxy() : base()
		{ }

		#endregion
	}
}
