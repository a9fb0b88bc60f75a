using Lanlavik.ComponentModel;

namespace Lanlavik.Data
{
    /// <summary>
    /// Description d'un fournisseur de données par requêtes : sa portée, et la description du cache de ses
    /// requêtes, que la classe dérivée donne dans son constructeur statique.
    /// </summary>
    public class QueryBusinessDataProviderDescription<TDataProvider, TTechnicalKey, TEntity, TCachedQuery> : BusinessDataProviderDescription<TDataProvider>
        where TDataProvider : BusinessDataProviderBase, new()
        where TEntity : class
    {
        private QueryCacheDescription<TTechnicalKey, TEntity, TCachedQuery> _queryCacheDescription;

        public QueryBusinessDataProviderDescription(ObjectScope scope)
            : base(scope)
        {
        }

        /// <summary>
        /// Description du cache des requêtes ; sans description donnée, un cache de portée contexte.
        /// </summary>
        public QueryCacheDescription<TTechnicalKey, TEntity, TCachedQuery> QueryCacheDescription
        {
            get
            {
                if (_queryCacheDescription == null)
                {
                    _queryCacheDescription = new QueryCacheDescription<TTechnicalKey, TEntity, TCachedQuery>(ObjectScope.Context);
                }
                return _queryCacheDescription;
            }
            set { _queryCacheDescription = value; }
        }
    }
}
