using System.Collections;
using Lanlavik.Data.Query;

namespace Lanlavik.Windows.Controls
{
    /// <summary>
    /// Source qui filtre ses éléments selon les paramètres d'une requête de filtre.
    /// </summary>
    public interface IFilterResolver
    {
        /// <summary>
        /// Éléments qui répondent au filtre ; <paramref name="errorMessage"/> explique un filtre refusé.
        /// </summary>
        IEnumerable Filter(QueryFilterParams queryParams, QueryFilterOptions queryOptions, out string errorMessage);
    }
}
