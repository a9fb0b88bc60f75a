/*
 * A base for lookup modules where the subclass supplies KeyToEntity and LoadEntities. The sealed
 * overrides wrap them: KeyToItem screens keys and wraps found entities in views via CreateView,
 * and LoadEntitiesInternal forwards the loaded list. Shorter generic forms fill in defaults:
 * EntityViewBase<TParams> for the parameter view, EntityViewBase<TEntity> for the entity view, and
 * LookupParamsEmpty for the parameters.
 */
using Lanlavik.Data;
using Lanlavik.Windows.Controls;
using Lanlavik.Windows.Controls.Lookups.Internal;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Lookups.Internal;
using System.Collections;
using System.Collections.Generic;

namespace Lanlavik.Windows.Lookups
{
    public abstract class UICustomLookupModule<TSelf, TEntity, TEntityView, TKey, TParams, TParamsView>
        : UILookupModuleBase<TSelf, TEntity, TEntityView, TKey, TParams, TParamsView>
        where TSelf : UICustomLookupModule<TSelf, TEntity, TEntityView, TKey, TParams, TParamsView>, new()
        where TEntity : class
        where TEntityView : EntityViewBase<TEntity>
        where TParams : class, new()
        where TParamsView : EntityViewBase<TParams>
    {
        #region Resource managment

        protected abstract TEntity KeyToEntity(TKey key);
        protected sealed override TEntityView KeyToItem(TKey key)
        {
            // A null key or one equal to DefaultKey returns null without tracing or calling
            // KeyToEntity; a nullable key with no value boxes to null and takes this path.
            if (Equals(null, key) || Equals(key, DefaultKey))
            {
                return null;
            }
            TraceLookup.KeyToEntity(this, key);
            var entity = KeyToEntity(key);
            // An unknown key, where KeyToEntity returns null, also yields a null view.
            if (entity != null)
            {
                var result = CreateView(entity);
                return result;
            }
            return null;
        }

        protected abstract IEnumerable<TEntity> LoadEntities();
        protected sealed override IEnumerable<TEntity> LoadEntitiesInternal()
        {
            return LoadEntities();
        }
        #endregion

        /// <summary>
        /// Sealed so subclasses keep the base selection behaviour; it only forwards.
        /// </summary>
        protected internal sealed override IList InitializeSelection(IEnumerable values)
        {
            return base.InitializeSelection(values);
        }


    }

    /// <summary>
    /// Uses EntityViewBase&lt;TParams&gt; as the parameter view.
    /// </summary>
    public abstract class UICustomLookupModule<TSelf, TEntity, TEntityView, TKey, TParams>
        : UICustomLookupModule<TSelf, TEntity, TEntityView, TKey, TParams, EntityViewBase<TParams>>
        where TSelf : UICustomLookupModule<TSelf, TEntity, TEntityView, TKey, TParams>, new()
        where TEntity : class
        where TEntityView : EntityViewBase<TEntity>
        where TParams : class, new()
    {
    }

    /// <summary>
    /// Uses EntityViewBase&lt;TEntity&gt; as the entity view.
    /// </summary>
    public abstract class UICustomLookupModule<TSelf, TEntity, TKey, TParams> 
        : UICustomLookupModule<TSelf, TEntity, EntityViewBase<TEntity>, TKey, TParams>
        where TSelf : UICustomLookupModule<TSelf, TEntity, TKey, TParams>, new()
        where TEntity : class
        where TParams : class, new()
    {
    }

    /// <summary>
    /// Uses LookupParamsEmpty, for modules that take no parameters.
    /// </summary>
    public abstract class UICustomLookupModule<TSelf, TEntity, TKey>
        : UICustomLookupModule<TSelf, TEntity, TKey, LookupParamsEmpty>
        where TSelf : UICustomLookupModule<TSelf, TEntity, TKey>, new()
        where TEntity : class
        
    {

    }
}
