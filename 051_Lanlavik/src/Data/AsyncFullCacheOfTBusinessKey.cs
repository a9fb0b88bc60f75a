using System;
using System.Collections.Generic;
using System.Linq;

namespace Lanlavik.Data
{
    /// <summary>
    /// Cache complet d'entités par clé technique et par clé métier (propriété marquée
    /// <see cref="KeyAttribute"/> d'usage <see cref="KeyUsage.Candidate"/>), chargé en une fois par une fonction de chargement, en
    /// arrière-plan (<see cref="PreloadAsync"/>) ou à la première lecture. Les lectures attendent la fin d'un
    /// chargement en cours ; un chargement en échec rend ses erreurs et laisse le cache vide.
    /// </summary>
    public class AsyncFullCache<TTechnicalKey, TBusinessKey, TEntity>
    {
        private readonly object _sync = new object();
        private readonly Func<AsyncFullCacheCallBackEventArgs, BusinessResult<List<TEntity>>> _loader;
        private readonly Cache<TTechnicalKey, TBusinessKey, TEntity> _cache = new Cache<TTechnicalKey, TBusinessKey, TEntity>();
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
        /// Entité de la clé métier, chargée au besoin ; la valeur par défaut quand elle n'existe pas.
        /// </summary>
        public BusinessResult<TEntity> TryGetByBusinessKey(TBusinessKey businessKey)
        {
            BusinessResult<TEntity> result = new BusinessResult<TEntity>();
            result.Merge(EnsureLoaded());
            TEntity entity;
            if (result.IsSuccess && _cache.TryGetByBusinessKey(businessKey, out entity))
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

        private static readonly System.Reflection.PropertyInfo _businessKeyProperty = typeof(TEntity).GetProperties()
            .FirstOrDefault(p => p.GetCustomAttributes(typeof(KeyAttribute), true).OfType<KeyAttribute>().Any(a => a.Usage == KeyUsage.Candidate));

        private static TBusinessKey GetBusinessKey(TEntity entity)
        {
            if (_businessKeyProperty == null)
            {
                throw new InvalidOperationException("Le type " + typeof(TEntity).FullName + " n'a pas de clé métier (Key(KeyUsage.Candidate)).");
            }
            return (TBusinessKey)_businessKeyProperty.GetValue(entity, null);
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
                    foreach (TEntity entity in loaded.Value ?? new List<TEntity>())
                    {
                        _cache.Add(Cache<TTechnicalKey, TEntity>.GetTechnicalKey(entity), GetBusinessKey(entity), entity);
                    }
                    _cache.State = CacheState.Loaded;
                }
            }
            return result;
        }
    }
}
