using System;
using System.Collections.Generic;
using System.Linq;

namespace Lanlavik.Data
{
    /// <summary>
    /// Cache d'entités par requête : chaque requête en cache garde les entités qu'elle a rendues, et les
    /// entités sont aussi gardées par clé technique (propriétés marquées <see cref="KeyAttribute"/>).
    /// Deux requêtes sont égales selon la description du cache. Ses accès sont protégés pour être partagés
    /// entre plusieurs fils d'exécution.
    /// </summary>
    public class QueryCache<TTechnicalKey, TEntity, TQuery>
        where TEntity : class
    {
        private readonly object _sync = new object();
        private readonly QueryCacheDescription<TTechnicalKey, TEntity, TQuery> _description;
        private readonly Dictionary<TTechnicalKey, TEntity> _entities = new Dictionary<TTechnicalKey, TEntity>();
        private readonly List<KeyValuePair<TQuery, List<TEntity>>> _queries = new List<KeyValuePair<TQuery, List<TEntity>>>();

        public QueryCache()
            : this(null)
        {
        }

        internal QueryCache(QueryCacheDescription<TTechnicalKey, TEntity, TQuery> description)
        {
            _description = description;
        }

        /// <summary>
        /// Ajoute les entités (ou les remplace) sans requête associée.
        /// </summary>
        public void AddEntities(IEnumerable<TEntity> entities)
        {
            if (entities == null)
            {
                return;
            }
            lock (_sync)
            {
                foreach (TEntity entity in entities)
                {
                    AddEntity(entity);
                }
            }
        }

        /// <summary>
        /// Met en cache la requête avec les entités données, qui remplacent celles qu'elle avait.
        /// </summary>
        public void AddQuery(TQuery query, IEnumerable<TEntity> entities)
        {
            lock (_sync)
            {
                List<TEntity> queryEntities = FindQueryEntities(query);
                if (queryEntities == null)
                {
                    queryEntities = new List<TEntity>();
                    _queries.Add(new KeyValuePair<TQuery, List<TEntity>>(query, queryEntities));
                }
                queryEntities.Clear();
                AddEntitiesToQuery(queryEntities, entities);
            }
        }

        /// <summary>
        /// Ajoute l'entité aux résultats de la requête, mise en cache si elle ne l'est pas.
        /// </summary>
        public void AddEntityByQuery(TQuery query, TEntity entity)
        {
            AddRangeEntitiesByQuery(query, new[] { entity });
        }

        /// <summary>
        /// Ajoute les entités aux résultats de la requête, mise en cache si elle ne l'est pas.
        /// </summary>
        public void AddRangeEntitiesByQuery(TQuery query, IEnumerable<TEntity> entities)
        {
            lock (_sync)
            {
                List<TEntity> queryEntities = FindQueryEntities(query);
                if (queryEntities == null)
                {
                    queryEntities = new List<TEntity>();
                    _queries.Add(new KeyValuePair<TQuery, List<TEntity>>(query, queryEntities));
                }
                AddEntitiesToQuery(queryEntities, entities);
            }
        }

        /// <summary>
        /// Copie les valeurs de l'entité donnée dans l'entité de même clé des résultats de la requête, si la
        /// requête est en cache et rend cette entité.
        /// </summary>
        public void UpdateEntityByQuery(TQuery query, TEntity entity)
        {
            if (entity == null)
            {
                return;
            }
            lock (_sync)
            {
                List<TEntity> queryEntities = FindQueryEntities(query);
                if (queryEntities == null)
                {
                    return;
                }
                TTechnicalKey key = Cache<TTechnicalKey, TEntity>.GetTechnicalKey(entity);
                TEntity cachedEntity = queryEntities.FirstOrDefault(e => EqualityComparer<TTechnicalKey>.Default.Equals(Cache<TTechnicalKey, TEntity>.GetTechnicalKey(e), key));
                if (cachedEntity != null && !ReferenceEquals(cachedEntity, entity))
                {
                    CloneableManager.DeepCopy(entity, cachedEntity);
                }
            }
        }

        public bool ContainsQuery(TQuery query)
        {
            lock (_sync)
            {
                return FindQueryEntities(query) != null;
            }
        }

        public bool ContainsEntity(TTechnicalKey entityId)
        {
            lock (_sync)
            {
                return entityId != null && _entities.ContainsKey(entityId);
            }
        }

        /// <summary>
        /// Entité de la clé, null si elle n'est pas en cache.
        /// </summary>
        public TEntity GetEntity(TTechnicalKey entityId)
        {
            lock (_sync)
            {
                TEntity entity;
                if (entityId != null && _entities.TryGetValue(entityId, out entity))
                {
                    return entity;
                }
                return null;
            }
        }

        /// <summary>
        /// Toutes les entités du cache.
        /// </summary>
        public IEnumerable<TEntity> GetEntities()
        {
            lock (_sync)
            {
                return _entities.Values.ToList();
            }
        }

        /// <summary>
        /// Entités rendues par la requête, null si la requête n'est pas en cache.
        /// </summary>
        public IEnumerable<TEntity> GetEntitiesByQuery(TQuery query)
        {
            lock (_sync)
            {
                List<TEntity> queryEntities = FindQueryEntities(query);
                return queryEntities == null ? null : queryEntities.ToList();
            }
        }

        /// <summary>
        /// Retire la requête ; ses entités restent en cache.
        /// </summary>
        public void RemoveQuery(TQuery query)
        {
            lock (_sync)
            {
                int index = FindQueryIndex(query);
                if (index >= 0)
                {
                    _queries.RemoveAt(index);
                }
            }
        }

        /// <summary>
        /// Retire les entités des clés données ; les requêtes qui les rendaient restent en cache.
        /// </summary>
        public void RemoveEntitiesByKeys(IEnumerable<TTechnicalKey> entitiesKeys)
        {
            if (entitiesKeys == null)
            {
                return;
            }
            lock (_sync)
            {
                foreach (TTechnicalKey key in entitiesKeys)
                {
                    if (key != null)
                    {
                        _entities.Remove(key);
                    }
                }
            }
        }

        /// <summary>
        /// Retire les entités des clés données et toutes les requêtes qui rendaient l'une d'elles.
        /// </summary>
        public void RemoveEntitiesAndQueriesByKeys(IEnumerable<TTechnicalKey> entitiesKeys)
        {
            if (entitiesKeys == null)
            {
                return;
            }
            lock (_sync)
            {
                HashSet<TTechnicalKey> keys = new HashSet<TTechnicalKey>(entitiesKeys.Where(k => k != null));
                _queries.RemoveAll(q => q.Value.Any(e => keys.Contains(Cache<TTechnicalKey, TEntity>.GetTechnicalKey(e))));
                foreach (TTechnicalKey key in keys)
                {
                    _entities.Remove(key);
                }
            }
        }

        /// <summary>
        /// Vide le cache : entités et requêtes.
        /// </summary>
        public void Clear()
        {
            lock (_sync)
            {
                _entities.Clear();
                _queries.Clear();
            }
        }

        private void AddEntitiesToQuery(List<TEntity> queryEntities, IEnumerable<TEntity> entities)
        {
            if (entities == null)
            {
                return;
            }
            foreach (TEntity entity in entities)
            {
                queryEntities.Add(entity);
                AddEntity(entity);
            }
        }

        private void AddEntity(TEntity entity)
        {
            if (entity != null)
            {
                _entities[Cache<TTechnicalKey, TEntity>.GetTechnicalKey(entity)] = entity;
            }
        }

        private List<TEntity> FindQueryEntities(TQuery query)
        {
            int index = FindQueryIndex(query);
            return index < 0 ? null : _queries[index].Value;
        }

        private int FindQueryIndex(TQuery query)
        {
            for (int i = 0; i < _queries.Count; i++)
            {
                bool areEquals = _description != null
                    ? _description.AreEquals(query, _queries[i].Key)
                    : Equals(query, _queries[i].Key);
                if (areEquals)
                {
                    return i;
                }
            }
            return -1;
        }
    }
}
