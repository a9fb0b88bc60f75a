using System;
using System.Collections.Generic;

namespace Lanlavik.Data
{
    /// <summary>
    /// Cache complet d'entités par clé technique, chargé en une fois par une fonction de chargement, en
    /// arrière-plan (<see cref="PreloadAsync"/>) ou à la première lecture. Les lectures attendent la fin d'un
    /// chargement en cours ; un chargement en échec rend ses erreurs et laisse le cache vide.
    /// </summary>
    public class AsyncFullCache<TTechnicalKey, TEntity>
    {
        private readonly object _sync = new object();
        private readonly Func<AsyncFullCacheCallBackEventArgs, BusinessResult<List<TEntity>>> _loader;
        private readonly Cache<TTechnicalKey, TEntity> _cache = new Cache<TTechnicalKey, TEntity>();
        private System.Threading.Tasks.Task<BusinessResult> _loading;

        public AsyncFullCache(Func<AsyncFullCacheCallBackEventArgs, BusinessResult<List<TEntity>>> loader)
        {
            if (loader == null)
            {
                throw new ArgumentNullException(nameof(loader));
            }
            _loader = loader;
        }

        /// <summary>
        /// Lance le chargement en arrière-plan s'il n'est ni fait ni en cours.
        /// </summary>
        public void PreloadAsync()
        {
            StartLoading();
        }

        /// <summary>
        /// Entités du cache, chargées au besoin.
        /// </summary>
        public BusinessResult<IEnumerable<TEntity>> Values
        {
            get
            {
                BusinessResult<IEnumerable<TEntity>> result = new BusinessResult<IEnumerable<TEntity>>();
                result.Merge(EnsureLoaded());
                if (result.IsSuccess)
                {
                    result.Value = _cache.Values;
                }
                return result;
            }
        }

        /// <summary>
        /// Entité de la clé technique, chargée au besoin ; la valeur par défaut quand elle n'existe pas.
        /// </summary>
        public BusinessResult<TEntity> TryGetByTechnicalKey(TTechnicalKey technicalKey)
        {
            BusinessResult<TEntity> result = new BusinessResult<TEntity>();
            result.Merge(EnsureLoaded());
            TEntity entity;
            if (result.IsSuccess && _cache.TryGetByTechnicalKey(technicalKey, out entity))
            {
                result.Value = entity;
            }
            return result;
        }

        /// <summary>
        /// Vide le cache : il sera rechargé à la prochaine lecture.
        /// </summary>
        public void Clear()
        {
            lock (_sync)
            {
                _loading = null;
                _cache.Clear();
            }
        }

        private System.Threading.Tasks.Task<BusinessResult> StartLoading()
        {
            lock (_sync)
            {
                if (_loading == null && _cache.State != CacheState.Loaded)
                {
                    _loading = System.Threading.Tasks.Task.Run(() => Load());
                }
                return _loading;
            }
        }

        private BusinessResult EnsureLoaded()
        {
            System.Threading.Tasks.Task<BusinessResult> loading = StartLoading();
            if (loading == null)
            {
                return new BusinessResult();
            }
            BusinessResult result;
            try
            {
                result = loading.Result;
            }
            catch (AggregateException)
            {
                lock (_sync)
                {
                    if (_loading == loading)
                    {
                        _loading = null;
                    }
                }
                throw;
            }
            lock (_sync)
            {
                if (_loading == loading && !result.IsSuccess)
                {
                    _loading = null;
                }
            }
            return result;
        }

        private BusinessResult Load()
        {
            BusinessResult<List<TEntity>> loaded = _loader(new AsyncFullCacheCallBackEventArgs(typeof(TEntity)));
            BusinessResult result = new BusinessResult();
            result.Merge(loaded);
            if (result.IsSuccess)
            {
                lock (_sync)
                {
                    _cache.Clear();
                    _cache.Add(loaded.Value);
                    _cache.State = CacheState.Loaded;
                }
            }
            return result;
        }
    }
}
