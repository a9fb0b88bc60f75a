
namespace Lanlavik.Compta.ComptaGenerale.Administrations.Utilisateurs
{
	/// <summary>
	/// Classe proxy permettant au client d'accéder aux services de UtilisateurStreamingService et à la mécanique du streaming.
	/// </summary>
	public class UtilisateurStreamingServiceProxy : Lanlavik.ServiceModel.ServiceProviderHelper<IUtilisateurStreamingService>
	{
		#region Constructeur

		/// <summary>
		/// No streaming setup happens here; IUtilisateurStreamingService as type argument is the
		/// only distinguishing input.
		/// </summary>
		public UtilisateurStreamingServiceProxy() : base()
		{ }

		#endregion
	}
}
