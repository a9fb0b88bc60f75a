using System;
using System.Collections.Generic;
using System.Linq;

namespace Lanlavik.Data
{
    /// <summary>
    /// Cache d'entités par clé technique. Ses accès sont protégés pour être partagés entre plusieurs fils d'exécution ;
    /// <see cref="Clear"/> le vide et le remet à l'état <see cref="CacheState.Empty"/>.
    /// </summary>
    public class Cache<TTechnicalKey, TEntity> : ICache
    {
        private readonly object _sync = new object();
        private readonly Dictionary<TTechnicalKey, TEntity> _entities;
        private CacheState _state;

        public Cache()
            : this(null)
        {
        }

        public Cache(IEqualityComparer<TTechnicalKey> comparer)
        {
            _entities = new Dictionary<TTechnicalKey, TEntity>(comparer ?? EqualityComparer<TTechnicalKey>.Default);
            CacheHelper.Register(this);
        }

        /// <summary>
        /// Description dont le cache a été créé, null pour un cache créé directement.
        /// </summary>
        internal CacheDescription<TTechnicalKey, TEntity> Description { get; set; }

        public CacheState State
        {
            get { lock (_sync) { return _state; } }
            set { lock (_sync) { _state = value; } }
        }

        /// <summary>
        /// Copie des entités du cache.
        /// </summary>
        public IEnumerable<TEntity> Values
        {
            get { lock (_sync) { return _entities.Values.ToList(); } }
        }

        /// <summary>
        /// Copie des clés du cache.
        /// </summary>
        public IEnumerable<TTechnicalKey> TechnicalKeys
        {
            get { lock (_sync) { return _entities.Keys.ToList(); } }
        }

        /// <summary>
        /// Ajoute l'entité sous la clé donnée, ou la remplace.
        /// </summary>
        public void Add(TTechnicalKey key, TEntity entity)
        {
            lock (_sync)
            {
                _entities[key] = entity;
            }
        }

        /// <summary>
        /// Ajoute l'entité sous sa clé (propriétés marquées <see cref="KeyAttribute"/>), ou la remplace.
        /// </summary>
        public void Add(TEntity entity)
        {
            Add(GetTechnicalKey(entity), entity);
        }

        /// <summary>
        /// Ajoute les entités sous leur clé.
        /// </summary>
        public void Add(IEnumerable<TEntity> entities)
        {
            if (entities == null)
            {
                return;
            }
            lock (_sync)
            {
                foreach (TEntity entity in entities)
                {
                    _entities[GetTechnicalKey(entity)] = entity;
                }
            }
        }

        public bool TryGetByTechnicalKey(TTechnicalKey key, out TEntity entity)
        {
            lock (_sync)
            {
                if (key == null)
                {
                    entity = default(TEntity);
                    return false;
                }
                return _entities.TryGetValue(key, out entity);
            }
        }

        /// <summary>
        /// Entité de la clé, ou la valeur par défaut quand elle n'est pas en cache.
        /// </summary>
        public TEntity GetByTechnicalKey(TTechnicalKey key)
        {
            TEntity entity;
            TryGetByTechnicalKey(key, out entity);
            return entity;
        }

        /// <summary>
        /// Entités en cache des clés données, et les clés qui n'y sont pas.
        /// </summary>
        public void GetByTechnicalKeys(IEnumerable<TTechnicalKey> keys, out IEnumerable<TEntity> foundEntities, out IEnumerable<TTechnicalKey> missingKeys)
        {
            List<TEntity> found = new List<TEntity>();
            List<TTechnicalKey> missing = new List<TTechnicalKey>();
            lock (_sync)
            {
                foreach (TTechnicalKey key in keys)
                {
                    TEntity entity;
                    if (key != null && _entities.TryGetValue(key, out entity))
                    {
                        found.Add(entity);
                    }
                    else
                    {
                        missing.Add(key);
                    }
                }
            }
            foundEntities = found;
            missingKeys = missing;
        }

        public bool ContainsByTechnicalKey(TTechnicalKey key)
        {
            lock (_sync)
            {
                return key != null && _entities.ContainsKey(key);
            }
        }

        public void RemoveByTechnicalKey(TTechnicalKey key)
        {
            lock (_sync)
            {
                if (key != null)
                {
                    _entities.Remove(key);
                }
            }
        }

        /// <summary>
        /// Retire l'entité du cache.
        /// </summary>
        public void Remove(TEntity entity)
        {
            lock (_sync)
            {
                foreach (KeyValuePair<TTechnicalKey, TEntity> pair in _entities.Where(p => EqualityComparer<TEntity>.Default.Equals(p.Value, entity)).ToList())
                {
                    _entities.Remove(pair.Key);
                }
            }
        }

        /// <summary>
        /// Vide le cache et le remet à l'état <see cref="CacheState.Empty"/>.
        /// </summary>
        public void Clear()
        {
            lock (_sync)
            {
                _entities.Clear();
                _state = CacheState.Empty;
            }
        }

        internal static TTechnicalKey GetTechnicalKey(TEntity entity)
        {
            if (typeof(TTechnicalKey) == typeof(EntityKey))
            {
                return (TTechnicalKey)(object)EntityKey.Create(entity);
            }
            return (TTechnicalKey)EntityKey.GetKey(entity);
        }
    }
}
