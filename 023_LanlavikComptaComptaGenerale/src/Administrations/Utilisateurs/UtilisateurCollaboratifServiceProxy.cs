
namespace Lanlavik.Compta.ComptaGenerale.Administrations.Utilisateurs
{
	/// <summary>
	/// Classe proxy permettant au client d'accéder aux services de UtilisateurCollaboratifService.
	/// </summary>
	public class UtilisateurCollaboratifServiceProxy : Lanlavik.ServiceModel.ServiceProviderHelper<IUtilisateurCollaboratifService>
	{
		#region Constructeur

		/// <summary>
		/// Only IUtilisateurCollaboratifService as type argument separates this proxy from
		/// UtilisateurServiceProxy; nothing else differs.
		/// </summary>
		public UtilisateurCollaboratifServiceProxy() : base()
		{ }

		#endregion
	}
}
