namespace Lanlavik.Windows.Lookups.Internal.Containers
{
	/// <summary>
	/// Mode d'affichage des éléments dans la liste d'un filtre de recherche.
	/// </summary>
	public enum FilterPluginDisplayMode
	{
		/// <summary>
		/// Les colonnes du filtre, ou à défaut celles du descripteur de la recherche.
		/// </summary>
		Columns = 0
	}
}
