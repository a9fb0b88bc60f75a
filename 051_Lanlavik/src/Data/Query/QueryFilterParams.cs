using Lanlavik.Data.Query.Internal;

namespace Lanlavik.Data.Query
{
    /// <summary>
    /// Paramètres d'un filtrage de liste.
    /// </summary>
    public class QueryFilterParams : QueryParamsBase
    {
        /// <summary>
        /// Nombre maximal d'éléments rendus ; null pour tous.
        /// </summary>
        public int? CountMax { get; set; }
    }
}
