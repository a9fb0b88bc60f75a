namespace Lanlavik.CFGIP.Common
{
	/// <summary>
	/// Classe de constantes utilisé pour les webservice
	/// </summary>
	public static class WebServiceConstantes
	{
		/// <summary>
		/// Utilisateur de connexion des WS pour verifier qu'ils soient bien lancés par le service de la DSI
		/// </summary>
		public static readonly string UtilisateurDSI = "SvcCustomerDataService";

		/// <summary>
		/// Mot de passe pour l'utilisateur des WS pour verifier qu'ils soient bien lancés par le service de la DSI
		/// </summary>
		public static readonly string MdpDSI = "<PASSWORD>";
	}
}
