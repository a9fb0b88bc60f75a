using System;

using Lanlavik.Windows.Controls;
using Lanlavik.Windows.Lookups.Internal.LookupKinds;
using Lanlavik.Data.Internal;

using Lanlavik.Windows.Data;
using Lanlavik.Data;
using Lanlavik.ComponentModel;
using Lanlavik.Windows.Lookups.Internal;

namespace Lanlavik.Windows.Lookups
{
    /// <summary>
    /// Module de recherche disposant d'un <see cref="P:Lanlavik.Windows.Lookups.UILookupModuleWithCacheBase`6.Cache">cache interne</see>.
    /// </summary>
    /// <typeparam name="TSelf">Type dérivé de la classe lui-même</typeparam>
    /// <typeparam name="TEntity">Type de l'entité manipulée par le module</typeparam>
    /// <typeparam name="TEntityView">Type des entités exposées par le module</typeparam>
    /// <typeparam name="TKey">Type de la clé des entités retournées. <c>System.String</c> par défaut</typeparam>
    /// <typeparam name="TParams">Type des paramètres utilisés pour les recherches comllexes. 
    /// <c>LookupParamsEmpty</c> par défaut</typeparam>
    /// <typeparam name="TParamsView">Type de la vue permettant de manipuler les paramètres. Typiquement
    /// <c>TParams</c> par défaut (i.e. utilisation directe du type des paramètres)</typeparam>
    /// <seealso cref="T:Lanlavik.Windows.Lookups.UILookupModuleBase`6"/>
    /// <seealso cref="T:Lanlavik.Data.Cache`2"/>
    public abstract class UILookupModuleWithCacheBase<TSelf, TEntity, TEntityView, TKey, TParams, TParamsView> 
        : UILookupModuleBase<TSelf, TEntity, TEntityView, TKey, TParams, TParamsView>
        where TSelf : UILookupModuleWithCacheBase<TSelf, TEntity, TEntityView, TKey, TParams, TParamsView>, new()
        where TEntity : class
        where TEntityView : EntityViewBase<TEntity>
        where TParams : class, new()
        where TParamsView : EntityViewBase<TParams>
    {
        private readonly ICacheDescription<TKey, TEntity> _cacheDescription;

        /// <summary>
        ///     <para>
        ///         Récupère une entité à partir de sa clé diretement
        ///         en lisant dans le cache.
        ///     </para>
        /// </summary>
        /// <param name="key">La clé de recherche</param>
        /// <returns>
        /// La valeur convertie en entité 
        /// </returns>
        /// <remarks>
        ///     L'implémentation de cette méthode ne peut pas retourner <c>null</c> contrairement à son nom,
        ///     mais obligatoirement une valeur existante.
        /// </remarks>
        protected abstract TEntity KeyToEntityInternal(TKey key);

        /// <summary>
        /// Obtient le cache d'entité 
        /// </summary>
        protected Cache<TKey, TEntity> Cache
        {
            // Resolved through InstanceFor on every access instead of being kept in a field. The
            // as-cast yields null when the description does not also implement IObjectDescription
            // for this cache type.
            get { return this.InstanceFor<Cache<TKey, TEntity>>(_cacheDescription as IObjectDescription<Cache<TKey, TEntity>>); }
        }

        /// <summary>
        /// Constructeur paramétré. Celui ci est utilisé pour spécialiser le type du cache !
        /// </summary>
        /// <param name="cacheDescription">Description du <see cref="P:Lanlavik.Windows.Lookups.UILookupModuleWithCacheBase`6.Cache">cache</see> à utiliser</param>
        protected UILookupModuleWithCacheBase(ICacheDescription<TKey, TEntity> cacheDescription)
        {
            // Stored as given; derived classes choose the cache type by passing its description
            // here.
            _cacheDescription = cacheDescription;
        }

        /// <summary>
        /// Convertit la clé en valeur en interrogeant le cache!
        /// </summary>
        /// <param name="key">Clé à rechercher</param>
        /// <returns>la valeur associée à la clé.</returns>
        protected sealed override TEntityView KeyToItem(TKey key)
        {
            // A null key or DefaultKey short-circuits to null without reaching KeyToEntityInternal
            // or the cache. object.Equals is used so the test also works when TKey is a value
            // type, which is never null.
            if(object.Equals(null, key) || object.Equals(key, DefaultKey))
            {// test des cas particuliers
                return null;
            }

            TEntity value = KeyToEntityInternal(key);
            // The null check keeps a null entity from reaching CreateView, even though
            // implementations are required to return an existing value.
            if(value != null)
            {
                return CreateView(value);
            }
            return null;
        }
    }
}
