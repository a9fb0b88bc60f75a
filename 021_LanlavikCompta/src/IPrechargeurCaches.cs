using Lanlavik.ComponentModel;

namespace Lanlavik.Compta
{
	/// <summary>
	/// Permet la gestion du préchargement des caches de l'application.
	/// </summary>
	public interface IPrechargeurCaches
	{
		/// <summary>
		/// Démarre le pré-chargement (rempli les caches) des caches de l'application Compta.
		/// </summary>
		void Lancer(IObjectProvider contexte, bool chargerLesCachesAsync);
	}
}
