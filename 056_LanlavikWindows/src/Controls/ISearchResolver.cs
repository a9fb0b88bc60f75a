using Lanlavik.Data.Query;

namespace Lanlavik.Windows.Controls
{
    /// <summary>
    /// Source qui recherche un élément selon les paramètres d'une requête de recherche.
    /// </summary>
    public interface ISearchResolver
    {
        /// <summary>
        /// Élément trouvé, ou null ; <paramref name="errorMessage"/> explique une recherche refusée.
        /// </summary>
        object Search(QuerySearchParams queryParams, QuerySearchOptions queryOptions, out string errorMessage);
    }
}
