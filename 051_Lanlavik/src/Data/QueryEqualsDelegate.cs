namespace Lanlavik.Data
{
    /// <summary>
    /// Égalité de deux requêtes d'un cache de requêtes : vrai si la requête demandée a les mêmes
    /// résultats que la requête en cache.
    /// </summary>
    public delegate bool QueryEqualsDelegate<TQuery>(TQuery publicQuery, TQuery cachedQuery);
}
