namespace Lanlavik.Data
{
    /// <summary>
    /// Fournisseur de données par requêtes dont la requête demandée est aussi la requête gardée en cache.
    /// </summary>
    public abstract class QueryBusinessDataProviderBase<TDataProvider, TTechnicalKey, TEntity, TQuery> : QueryBusinessDataProviderBase<TDataProvider, TTechnicalKey, TEntity, TQuery, TQuery>
        where TDataProvider : QueryBusinessDataProviderBase<TDataProvider, TTechnicalKey, TEntity, TQuery>, new()
        where TEntity : class
    {
    }
}
