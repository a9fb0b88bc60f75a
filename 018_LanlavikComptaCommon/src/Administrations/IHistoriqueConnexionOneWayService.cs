namespace Lanlavik.Compta.Common.Administrations
{
	/// <summary>
	/// Interface de service (sans retour) de l'historique des connexions aux dossiers.
	/// </summary>
	public interface IHistoriqueConnexionOneWayService
	{
		/// <summary>
		/// Ajoute une connexion à l'historique des connexions.
		/// </summary>
		/// <param name="connexion">La connexion à historiser.</param>
		void AjouterHistoriqueConnexion(HistoriqueConnexion connexion);
	}
}
