namespace Lanlavik.Compta.ComptaGenerale.Administrations.Collaboratif.Utilisateurs
{
	/// <summary>
	/// Classe <c>PrefUtilisateurCollaboratifServiceProxy</c> 
	/// </summary>
	public class PrefUtilisateurCollaboratifServiceProxy : Lanlavik.ServiceModel.ServiceProviderHelper<IPrefUtilisateurCollaboratifService>
	{
		#region Constructeurs

		/// <summary>
		/// Constructeur
		/// </summary>
		public PrefUtilisateurCollaboratifServiceProxy()
		{
		}

		#endregion
	}
}
