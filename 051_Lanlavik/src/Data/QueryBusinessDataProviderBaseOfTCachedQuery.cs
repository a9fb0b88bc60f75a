using System.Collections.Generic;
using Lanlavik.ComponentModel;

namespace Lanlavik.Data
{
    /// <summary>
    /// Fournisseur de données dont les entités sont chargées par requête et gardées en cache par requête.
    /// La requête demandée (<typeparamref name="TPublicQuery"/>) est convertie en requête de cache
    /// (<see cref="ConvertToCachedQuery"/>) ; une requête de cache déjà chargée n'est pas rechargée
    /// (<see cref="LoadEntities"/>), et son résultat est filtré pour la requête demandée quand
    /// <see cref="NeedFilterAfterLoadEntities"/> le dit (<see cref="ConvertToPublicResult"/>).
    /// </summary>
    public abstract class QueryBusinessDataProviderBase<TDataProvider, TTechnicalKey, TEntity, TPublicQuery, TCachedQuery> : BusinessDataProviderBase
        where TDataProvider : QueryBusinessDataProviderBase<TDataProvider, TTechnicalKey, TEntity, TPublicQuery, TCachedQuery>, new()
        where TEntity : class
    {
        private static readonly QueryBusinessDataProviderDescription<TDataProvider, TTechnicalKey, TEntity, TCachedQuery> _description = new QueryBusinessDataProviderDescription<TDataProvider, TTechnicalKey, TEntity, TCachedQuery>(ObjectScope.Context);

        /// <summary>
        /// Description du fournisseur et du cache de ses requêtes.
        /// </summary>
        public static QueryBusinessDataProviderDescription<TDataProvider, TTechnicalKey, TEntity, TCachedQuery> Description
        {
            get { return _description; }
        }

        /// <summary>
        /// Cache des requêtes chargées et de leurs entités.
        /// </summary>
        public QueryCache<TTechnicalKey, TEntity, TCachedQuery> QueriesCache
        {
            get { return InstanceFor(Description.QueryCacheDescription); }
        }

        /// <summary>
        /// Charge les entités de la requête de cache.
        /// </summary>
        protected abstract BusinessResult<IEnumerable<TEntity>> LoadEntities(TCachedQuery query);

        /// <summary>
        /// Requête gardée en cache pour la requête demandée ; par défaut la requête demandée elle-même.
        /// </summary>
        protected virtual TCachedQuery ConvertToCachedQuery(TPublicQuery publicQuery)
        {
            return (TCachedQuery)(object)publicQuery;
        }

        /// <summary>
        /// Vrai si le résultat de la requête de cache doit être filtré pour la requête demandée ; par défaut faux.
        /// </summary>
        protected virtual bool NeedFilterAfterLoadEntities(TCachedQuery cachedQuery, TPublicQuery publicQuery)
        {
            return false;
        }

        /// <summary>
        /// Résultat de la requête demandée tiré du résultat en cache ; par défaut le résultat en cache.
        /// </summary>
        protected virtual BusinessResult<IEnumerable<TEntity>> ConvertToPublicResult(TPublicQuery publicQuery, IEnumerable<TEntity> cachedResult)
        {
            return new BusinessResult<IEnumerable<TEntity>> { Value = cachedResult };
        }

        /// <summary>
        /// Entités de la requête : celles du cache si la requête de cache y est, sinon chargées puis mises en
        /// cache ; un chargement en échec n'est pas gardé.
        /// </summary>
        public BusinessResult<IEnumerable<TEntity>> GetEntities(TPublicQuery query)
        {
            BusinessResult<IEnumerable<TEntity>> result = new BusinessResult<IEnumerable<TEntity>>();
            QueryCache<TTechnicalKey, TEntity, TCachedQuery> queriesCache = QueriesCache;
            TCachedQuery cachedQuery = ConvertToCachedQuery(query);

            IEnumerable<TEntity> cachedResult = queriesCache.GetEntitiesByQuery(cachedQuery);
            if (cachedResult == null)
            {
                BusinessResult<IEnumerable<TEntity>> loadResult = LoadEntities(cachedQuery);
                result.Merge(loadResult);
                if (!result.IsSuccess)
                {
                    return result;
                }
                cachedResult = loadResult.Value ?? new List<TEntity>();
                queriesCache.AddQuery(cachedQuery, cachedResult);
            }

            if (NeedFilterAfterLoadEntities(cachedQuery, query))
            {
                BusinessResult<IEnumerable<TEntity>> publicResult = ConvertToPublicResult(query, cachedResult);
                result.Merge(publicResult);
                result.Value = publicResult.Value;
            }
            else
            {
                result.Value = cachedResult;
            }
            return result;
        }

        /// <summary>
        /// Entités de la requête (voir <see cref="GetEntities(TPublicQuery)"/>), le résultat de l'opération rendu à part.
        /// </summary>
        public IEnumerable<TEntity> GetEntities(TPublicQuery query, out BusinessResult result)
        {
            BusinessResult<IEnumerable<TEntity>> resultat = GetEntities(query);
            result = resultat;
            return resultat.Value;
        }

        /// <summary>
        /// Toutes les entités que le cache tient, sans requête ni chargement.
        /// </summary>
        public IEnumerable<TEntity> GetEntities()
        {
            return QueriesCache.GetEntities();
        }

        /// <summary>
        /// Entité de la clé parmi celles chargées, null si aucune requête ne l'a rendue.
        /// </summary>
        public TEntity KeyToEntity(TTechnicalKey key)
        {
            return QueriesCache.GetEntity(key);
        }

        /// <summary>
        /// Vide le cache : les requêtes seront rechargées.
        /// </summary>
        public void ClearCache()
        {
            QueriesCache.Clear();
        }
    }
}
