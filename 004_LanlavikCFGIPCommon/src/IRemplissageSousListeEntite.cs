using Lanlavik.Data.SqlClient;

namespace Lanlavik.CFGIP.Common
{
	/// <summary>
	/// Remplissage d'une sous-liste d'entités à partir des lignes d'une lecture : chaque ligne désigne
	/// l'entité propriétaire par son identifiant et ajoute un élément à sa sous-liste.
	/// </summary>
	/// <typeparam name="TEntite">Type de l'entité propriétaire de la sous-liste</typeparam>
	/// <typeparam name="TIdentifiant">Type de l'identifiant de l'entité propriétaire</typeparam>
	public interface IRemplissageSousListeEntite<TEntite, TIdentifiant>
	{
		/// <summary>
		/// Identifiant de l'entité propriétaire lu dans la ligne courante.
		/// </summary>
		TIdentifiant IdentifiantDansReader(DataAccessReaderResult dataAccessReaderResult);

		/// <summary>
		/// Ajoute à la sous-liste de l'entité l'élément lu dans la ligne courante.
		/// </summary>
		void AjouteEntiteASousListe(TEntite entite, DataAccessReaderResult dataAccessReaderResult);

		/// <summary>
		/// Indique si l'identifiant lu précède celui de l'entité dans l'ordre de lecture.
		/// </summary>
		bool CleInferieure(TIdentifiant id, TEntite entite);

		/// <summary>
		/// Indique si l'identifiant lu est celui de l'entité.
		/// </summary>
		bool CompareCle(TIdentifiant id, TEntite entite);

		/// <summary>
		/// Prépare la sous-liste de l'entité avant le remplissage.
		/// </summary>
		void InitialisationListeDetail(TEntite entite);
	}
}
