using Lanlavik.ComponentModel;
using Lanlavik.Data;
using Lanlavik.Data.Internal;
using Lanlavik.Windows.Lookups;
using Lanlavik.Windows.Lookups.Internal;
using Lanlavik.Windows.Controls;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.Internal;
using Lanlavik.Windows.Data.PropertyDescription;

namespace Lanlavik.Windows.Lookups
{
    /// <summary>
    /// Lookup module qui suppose qu'un appel a LoadEntities retourne toute les entités
    /// </summary>
    /// <typeparam name="TSelf">Type de cette classe</typeparam>
    /// <typeparam name="TEntity">Type de l'Entité</typeparam>
    /// <typeparam name="TEntityView">Type de la Vue</typeparam>
    /// <typeparam name="TKey">Type de la Clé</typeparam>
    /// <typeparam name="TParams">Type du paramétre</typeparam>
    public abstract class UILookupModuleOnePass<TSelf, TEntity, TEntityView, TKey, TParams, TParamsView>
        : UILookupModuleWithCacheBase<TSelf, TEntity, TEntityView, TKey, TParams, TParamsView>
        where TSelf : UILookupModuleOnePass<TSelf, TEntity, TEntityView, TKey, TParams, TParamsView>, new()
        where TEntity : class
        where TEntityView : EntityViewBase<TEntity>
        where TParams : class, new()
        where TParamsView : EntityViewBase<TParams>
    {
        #region Resource management

        /// <summary>
        /// Entities are kept in a cache built from the given description. LoadEntities is expected
        /// to return the whole set in one call.
        /// </summary>
        public UILookupModuleOnePass(ICacheDescription<TKey, TEntity> cacheDescription)
            : base(cacheDescription)
        {
        }

        protected abstract IEnumerable<TEntity> LoadEntities();

        protected sealed override TEntity KeyToEntityInternal(TKey key)
        {
            TEntity entity;
            // A missed key triggers a load only while the cache has never been filled. Once it is
            // AllFilled, an unknown key returns null without reloading, because the full set is
            // assumed to be present.
            if (!Cache.TryGetByTechnicalKey(key, out entity) && (Cache.State == Lanlavik.Data.CacheState.Empty))
            {
                LoadEntitiesInternal();
                Cache.TryGetByTechnicalKey(key, out entity);
            }
            return entity;
        }

        protected sealed override IEnumerable<TEntity> LoadEntitiesInternal()
        {
            // Loading happens only while State is NeverFilled. CallInitialize runs before
            // LoadEntities so that parameters set by the Initialize trigger are in place for the
            // load. State is set only after Add, so if loading throws, the next call tries again.
            if ((Cache.State == Lanlavik.Data.CacheState.Empty))
            {
                CallInitialize(InitializeTrigger.LoadEntities);
                Cache.Add(LoadEntities());
                Cache.State = Lanlavik.Data.CacheState.Loaded;
            }
            // Filter runs over the cached values on every call, so it can change without a reload.
            // Key lookups read the cache directly and ignore it.
            return Cache.Values.Where(Filter);
        }

        /// <summary>
        /// By default every entity is kept.
        /// </summary>
        protected virtual bool Filter(TEntity entity)
        {
            return true;
        }
        #endregion
        protected internal sealed override System.Collections.IList InitializeSelection(IEnumerable values)
        {
            return base.InitializeSelection(values);
        }


        protected sealed override void SaveNewEntity(TEntity newEntity)
        {
            // The new entity is added to the cache, so later key lookups and lists include it
            // without a reload.
            Cache.Add(newEntity);
        }
    }

    /// <summary>
    /// Lookup module qui suppose qu'un appel a LoadEntities retourne toute les entités
    /// </summary>
    /// <typeparam name="TSelf">Type de cette classe</typeparam>
    /// <typeparam name="TEntity">Type de l'Entité</typeparam>
    /// <typeparam name="TEntityView">Type de la Vue</typeparam>
    /// <typeparam name="TKey">Type de la Clé</typeparam>
    /// <typeparam name="TParams">Type du paramétre</typeparam>
    public abstract class UILookupModuleOnePass<TSelf, TEntity, TEntityView, TKey, TParams>
        : UILookupModuleOnePass<TSelf, TEntity, TEntityView, TKey, TParams, EntityViewBase<TParams>>
        where TSelf : UILookupModuleOnePass<TSelf, TEntity, TEntityView, TKey, TParams>, new()
        where TEntity : class
        where TEntityView : EntityViewBase<TEntity>
        where TParams : class, new()
    {
        public UILookupModuleOnePass(ICacheDescription<TKey, TEntity> cacheDescription)
            : base(cacheDescription)
        { }
    }

    public abstract class UILookupModuleOnePass<TSelf, TEntity, TKey, TParams>
        : UILookupModuleOnePass<TSelf, TEntity, EntityViewBase<TEntity>, TKey, TParams>
        where TSelf : UILookupModuleOnePass<TSelf, TEntity, TKey, TParams>, new()
        where TEntity : class
        where TParams : class, new()
    {
        public UILookupModuleOnePass(ICacheDescription<TKey, TEntity> cacheDescription)
            : base(cacheDescription)
        { }
    }


    /// <summary>
    /// Lookup module qui suppose qu'un appel a LoadEntities retourne toute les entités
    /// </summary>
    /// <typeparam name="TSelf">Type de cette classe</typeparam>
    /// <typeparam name="TEntity">Type de l'Entité</typeparam>
    /// <typeparam name="TKey">Type de la Clé</typeparam>
    public abstract class UILookupModuleOnePass<TSelf, TEntity, TKey>
        : UILookupModuleOnePass<TSelf, TEntity, TKey, LookupParamsEmpty>
        where TSelf : UILookupModuleOnePass<TSelf, TEntity, TKey>, new()
        where TEntity : class
    {
        public UILookupModuleOnePass(ICacheDescription<TKey, TEntity> cacheDescription)
            : base(cacheDescription)
        { }
    }
}
