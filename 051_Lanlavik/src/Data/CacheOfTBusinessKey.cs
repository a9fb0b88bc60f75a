using System;
using System.Collections.Generic;
using System.Linq;

namespace Lanlavik.Data
{
    /// <summary>
    /// Cache d'entités par clé technique et par clé métier. Ses accès sont protégés pour être partagés entre
    /// plusieurs fils d'exécution ; <see cref="Clear"/> le vide et le remet à l'état <see cref="CacheState.Empty"/>.
    /// </summary>
    public class Cache<TTechnicalKey, TBusinessKey, TEntity> : ICache
    {
        private readonly object _sync = new object();
        private readonly Dictionary<TTechnicalKey, TEntity> _entities = new Dictionary<TTechnicalKey, TEntity>();
        private readonly Dictionary<TBusinessKey, TTechnicalKey> _technicalKeys = new Dictionary<TBusinessKey, TTechnicalKey>();
        private CacheState _state;

        public Cache()
        {
            CacheHelper.Register(this);
        }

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
        /// Ajoute l'entité sous ses clés technique et métier, ou la remplace.
        /// </summary>
        public void Add(TTechnicalKey technicalKey, TBusinessKey businessKey, TEntity entity)
        {
            lock (_sync)
            {
                foreach (TBusinessKey oldBusinessKey in _technicalKeys.Where(p => EqualityComparer<TTechnicalKey>.Default.Equals(p.Value, technicalKey)).Select(p => p.Key).ToList())
                {
                    _technicalKeys.Remove(oldBusinessKey);
                }
                _entities[technicalKey] = entity;
                if (businessKey != null)
                {
                    _technicalKeys[businessKey] = technicalKey;
                }
            }
        }

        public bool TryGetByTechnicalKey(TTechnicalKey technicalKey, out TEntity entity)
        {
            lock (_sync)
            {
                if (technicalKey == null)
                {
                    entity = default(TEntity);
                    return false;
                }
                return _entities.TryGetValue(technicalKey, out entity);
            }
        }

        public bool TryGetByBusinessKey(TBusinessKey businessKey, out TEntity entity)
        {
            lock (_sync)
            {
                TTechnicalKey technicalKey;
                if (businessKey != null && _technicalKeys.TryGetValue(businessKey, out technicalKey))
                {
                    return _entities.TryGetValue(technicalKey, out entity);
                }
                entity = default(TEntity);
                return false;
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
                _technicalKeys.Clear();
                _state = CacheState.Empty;
            }
        }
    }
}
