using Lanlavik.ComponentModel;
using Lanlavik.ComponentModel.Internal;

namespace Lanlavik.Data
{
    /// <summary>
    /// Description d'un cache de requêtes : sa portée dans les contextes d'objets, et l'égalité de ses requêtes
    /// (<see cref="AreEqualsEvent"/>, sinon <see cref="object.Equals(object, object)"/>).
    /// </summary>
    public class QueryCacheDescription<TTechnicalKey, TEntity, TQuery> : ObjectDescriptionBase<QueryCache<TTechnicalKey, TEntity, TQuery>>
        where TEntity : class
    {
        public QueryCacheDescription()
            : this(ObjectScope.Context)
        {
        }

        public QueryCacheDescription(ObjectScope scope)
            : base(scope)
        {
        }

        /// <summary>
        /// Égalité de deux requêtes ; les caches créés suivent aussi les abonnements faits ensuite.
        /// </summary>
        public event QueryEqualsDelegate<TQuery> AreEqualsEvent;

        /// <summary>
        /// Vrai si la requête demandée et la requête en cache sont égales.
        /// </summary>
        internal bool AreEquals(TQuery publicQuery, TQuery cachedQuery)
        {
            QueryEqualsDelegate<TQuery> areEquals = AreEqualsEvent;
            if (areEquals != null)
            {
                return areEquals(publicQuery, cachedQuery);
            }
            return Equals(publicQuery, cachedQuery);
        }

        protected override QueryCache<TTechnicalKey, TEntity, TQuery> CreateInstance()
        {
            return new QueryCache<TTechnicalKey, TEntity, TQuery>(this);
        }
    }
}
