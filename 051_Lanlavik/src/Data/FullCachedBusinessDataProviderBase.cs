using System.Collections.Generic;
using System.Linq;
using Lanlavik.ComponentModel;

namespace Lanlavik.Data
{
    /// <summary>
    /// Fournisseur de données dont toutes les entités sont chargées en une fois dans un cache, au premier accès.
    /// La classe dérivée donne la description du cache et le chargement des entités (l'une des deux formes de
    /// <c>LoadEntities</c>).
    /// </summary>
    public abstract class FullCachedBusinessDataProviderBase<TDataProvider, TTechnicalKey, TEntity> : BusinessDataProviderBase
        where TDataProvider : FullCachedBusinessDataProviderBase<TDataProvider, TTechnicalKey, TEntity>, new()
    {
        private static readonly BusinessDataProviderDescription<TDataProvider> _description = new BusinessDataProviderDescription<TDataProvider>(ObjectScope.Context);

        /// <summary>
        /// Description du fournisseur.
        /// </summary>
        public static IObjectDescription<TDataProvider> Description
        {
            get { return _description; }
        }

        /// <summary>
        /// Description du cache des entités.
        /// </summary>
        protected abstract CacheDescription<TTechnicalKey, TEntity> GetCacheDescription();

        /// <summary>
        /// Charge toutes les entités ; par défaut, par <see cref="LoadEntities(out BusinessResult)"/>.
        /// </summary>
        protected virtual BusinessResult<IEnumerable<TEntity>> LoadEntities()
        {
            BusinessResult br;
            BusinessResult<IEnumerable<TEntity>> result = new BusinessResult<IEnumerable<TEntity>>();
            result.Value = LoadEntities(out br);
            result.Merge(br);
            return result;
        }

        /// <summary>
        /// Charge toutes les entités ; par défaut, par <see cref="LoadEntities()"/>.
        /// </summary>
        protected virtual IEnumerable<TEntity> LoadEntities(out BusinessResult br)
        {
            BusinessResult<IEnumerable<TEntity>> result = LoadEntities();
            br = result;
            return result.Value;
        }

        /// <summary>
        /// Cache des entités.
        /// </summary>
        public Cache<TTechnicalKey, TEntity> EntityCache
        {
            get { return InstanceFor(GetCacheDescription()); }
        }

        /// <summary>
        /// Vrai quand les entités sont chargées.
        /// </summary>
        public bool IsInitialized
        {
            get { return EntityCache.State == CacheState.Loaded; }
        }

        /// <summary>
        /// Charge le cache s'il ne l'est pas ; un échec le laisse vide, et le prochain accès recharge.
        /// </summary>
        private BusinessResult EnsureLoaded()
        {
            BusinessResult result = new BusinessResult();
            Cache<TTechnicalKey, TEntity> cache = EntityCache;
            if (cache.State != CacheState.Loaded)
            {
                BusinessResult<IEnumerable<TEntity>> loadResult = LoadEntities();
                result.Merge(loadResult);
                if (result.IsSuccess)
                {
                    cache.Clear();
                    cache.Add(loadResult.Value);
                    cache.State = CacheState.Loaded;
                }
            }
            return result;
        }

        /// <summary>
        /// Toutes les entités.
        /// </summary>
        public BusinessResult<IEnumerable<TEntity>> GetEntities()
        {
            BusinessResult<IEnumerable<TEntity>> result = new BusinessResult<IEnumerable<TEntity>>();
            result.Merge(EnsureLoaded());
            result.Value = result.IsSuccess ? EntityCache.Values : Enumerable.Empty<TEntity>();
            return result;
        }

        public IEnumerable<TEntity> GetEntities(out BusinessResult br)
        {
            BusinessResult<IEnumerable<TEntity>> result = GetEntities();
            br = result;
            return result.Value;
        }

        /// <summary>
        /// Entité de la clé ; une clé inconnue donne null sans erreur.
        /// </summary>
        public BusinessResult<TEntity> KeyToEntity(TTechnicalKey key)
        {
            BusinessResult<TEntity> result = new BusinessResult<TEntity>();
            result.Merge(EnsureLoaded());
            TEntity entity;
            if (result.IsSuccess && EntityCache.TryGetByTechnicalKey(key, out entity))
            {
                result.Value = entity;
            }
            return result;
        }

        public TEntity KeyToEntity(TTechnicalKey key, out BusinessResult br)
        {
            BusinessResult<TEntity> result = KeyToEntity(key);
            br = result;
            return result.Value;
        }

        /// <summary>
        /// Vide le cache : les entités seront rechargées au prochain accès.
        /// </summary>
        public void ClearCache()
        {
            EntityCache.Clear();
        }
    }
}
