using Lanlavik.ComponentModel;
using Lanlavik.Data.Internal;
using System;
using System.Collections.Generic;

namespace Lanlavik.Data
{
    /// <summary>
    /// Cache ultra-performant :)
    /// Du à l'absence de test d'égalité. On ne peut pas utilisé ce cache avec un CacheQueryById
    /// Car il n'y a pas de critère de différenciation.
    /// Et en multithreading !!! ! ! ! ! 
    /// </summary>
    /// <typeparam name="TTechnicalKey"></typeparam>
    /// <typeparam name="TEntity"></typeparam>
    /// <typeparam name="TParam"></typeparam>
    public class ParalleleFullCache<TTechnicalKey, TEntity, TParam> : DescriptableObjectContextOwnerBase where TEntity : class
    {
        /// <summary>
        /// Permet le remplissage du cache
        /// </summary>
        private ParalleleCacheFillerDescription<TTechnicalKey, TEntity, TParam, ParalleleCacheFiller<TTechnicalKey, TEntity, TParam>> _ParalleleCacheFillerDescription = null;
        /// <summary>
        /// Description de la collection de Queries utilisé par parallele cache filler
        /// </summary>
        private CacheDescription<TTechnicalKey, TEntity> _cacheDescription = null;

        #region Paramètres du constructeur

        /// <summary>
        /// Fonction appellée pour remplir le cache
        /// </summary>
        internal Func<ParalleleCallBackEventArgs<TParam>, BusinessResult<List<TEntity>>> CallBack
        {
            get;
            set;
        }

        /// <summary>
        /// ObjectScope sur lequel créer le ParalleleCacheFiller
        /// </summary>
        internal ObjectScope Scope
        {
            get;
            set;
        }
        #endregion

        /// <summary>
        /// Constructeur sans paramètre pour un use à la carte.
        /// 
        /// Attention, il faudra faire un Clear dans un using par exemple, en prenant soin de conserver le scope originel
        /// </summary>
        public ParalleleFullCache()
        {

        }

        /// <summary>
        /// Constructeur d'origine.
        /// Utilisez le constructeur sans paramètre à la carte pour controler l'end of life du cache.
        /// </summary>
        /// <param name="scope"></param>
        /// <param name="callBack">Fonction à appeller pour remplir le cache</param>
        public ParalleleFullCache(ObjectScope scope, Func<ParalleleCallBackEventArgs<TParam>, BusinessResult<List<TEntity>>> callBack)
        {
            CallBack = callBack;
            Scope = scope;
        }

        /// <summary>
        /// Description du remplissage du cache
        /// </summary>
        private ParalleleCacheFillerDescription<TTechnicalKey, TEntity, TParam, ParalleleCacheFiller<TTechnicalKey, TEntity, TParam>> ParalleleCacheFillerDescription
        {
            // The description is created once, from the Scope and CallBack values at first use;
            // changing them later has no effect on it.
            get
            {
                if (this._ParalleleCacheFillerDescription == null)
                {
                    this._ParalleleCacheFillerDescription = new ParalleleCacheFillerDescription<TTechnicalKey, TEntity, TParam, ParalleleCacheFiller<TTechnicalKey, TEntity, TParam>>(this.Scope, this.CacheDescription, this.CallBack);
                }
                return this._ParalleleCacheFillerDescription;
            }
        }

        /// <summary>
        /// Only starts the fetch and returns. A fetch already pending is left alone.
        /// </summary>
        public void PreloadAsync(TParam parametre)
        {
            ParalleleCacheFiller<TTechnicalKey, TEntity, TParam> parallelecacheFiller = this.InstanceFor<ParalleleCacheFiller<TTechnicalKey, TEntity, TParam>>(this.ParalleleCacheFillerDescription);
            parallelecacheFiller.AsyncLoadCache(parametre);
        }

        /// <summary>
        /// This is the only reader that starts a fetch by itself. The others only wait for a fetch
        /// that is already pending and otherwise read the cache as it is.
        /// </summary>
        public BusinessResult<IEnumerable<TEntity>> Values(TParam parametre)
        {
            BusinessResult<IEnumerable<TEntity>> result = new BusinessResult<IEnumerable<TEntity>>();
            if (this.Cache.State == CacheState.Loaded)
            {
                result.Value = this.Cache.Values;
            }
            else
            {
                // The fetch is started and then waited on at once, so this call blocks until the
                // cache is filled or an error is returned.
                PreloadAsync(parametre);
                result.Merge(this.CheckAndFillCache());
                // On failure, Value is left unset and the errors are in the result.
                if (result.IsSuccess)
                {
                    result.Value = this.Cache.Values;
                }
            }
            return result;
        }

        private BusinessResult CheckAndFillCache()
        {
            ParalleleCacheFiller<TTechnicalKey, TEntity, TParam> parallelecacheFiller = this.InstanceFor<ParalleleCacheFiller<TTechnicalKey, TEntity, TParam>>(this.ParalleleCacheFillerDescription);
            return parallelecacheFiller.CheckAndFillCache();
        }

        protected CacheDescription<TTechnicalKey, TEntity> CacheDescription
        {
            get
            {
                // Created once from Scope at first use and shared with the filler, so both work on
                // the same Cache instance.
                if (this._cacheDescription == null)
                {
                    this._cacheDescription = new CacheDescription<TTechnicalKey, TEntity>(this.Scope);
                }
                return this._cacheDescription;
            }
        }

        private Cache<TTechnicalKey, TEntity> Cache
        {
            get
            {
                return this.InstanceFor<Cache<TTechnicalKey, TEntity>>(this.CacheDescription);
            }
        }

        /// <summary>
        /// Etat du cache,
        /// Vous pouvez forcer état à Ready si vous souhaitez l'utiliser "sans fetch"
        /// </summary>
        public AsyncCacheState State
        {
            get
            {
                // Any CacheState other than InProgress and Ready is reported as InProgress.
                switch (this.Cache.State)
                {
                    case CacheState.Empty:
                        return AsyncCacheState.InProgress;
                    case CacheState.Loaded:
                        return AsyncCacheState.Ready;
                    default:
                        return AsyncCacheState.InProgress;
                }
            }
            set
            {
                // Setting Ready stops a later fetch from filling the cache, because the filler
                // only writes while the state is InProgress. Values other than the two handled
                // cases are ignored.
                switch (value)
                {
                    case AsyncCacheState.InProgress:
                        this.Cache.State = CacheState.Empty;
                        break;
                    case AsyncCacheState.Ready:
                        this.Cache.State = CacheState.Loaded;
                        break;
                }
            }
        }

        /// <summary>
        /// Récupère une entité de type TEntity grâce à une clé technique TTechnicalKey.
        /// </summary>
        /// <remarks>
        /// Cette méthode est un <em>helper</em> de plus haut niveau que la méthode <see 
        /// ref="GetByTechnicalKey"/>.
        /// Cette méthode est conceptuellement équivalente à :
        /// <code>
        /// TValue value;
        /// bool result = TryGetByTechnicalKey(a_CleTechnique, out value));
        /// </code>
        /// </remarks>
        public BusinessResult<TEntity> TryGetByTechnicalKey(TTechnicalKey technicalKey)
        {
            BusinessResult<TEntity> result = new BusinessResult<TEntity>();
            result.Merge(this.CheckAndFillCache());
            if (result.IsSuccess)
            {
                TEntity tmp;
                if (this.Cache.TryGetByTechnicalKey(technicalKey, out tmp))
                {
                    result.Value = tmp;
                }
                else
                {
                    // A missing key is still a success; it yields a null entity, not an error.
                    result.Value = null;
                }
            }
            return result;
        }

        /// <summary>
        /// Les clefs servant à stocker les entités, et pouvant servir de cache query id
        /// </summary>
        public BusinessResult<IEnumerable<TTechnicalKey>> TechnicalKeys
        {
            get
            {
                BusinessResult<IEnumerable<TTechnicalKey>> result = new BusinessResult<IEnumerable<TTechnicalKey>>();
                result.Merge(this.CheckAndFillCache());
                if (result.IsSuccess)
                {
                    result.Value = this.Cache.TechnicalKeys;
                }
                return result;
            }
        }

        /// <summary>
        /// Efface des données du cache.
        /// Attention, une fois supprimées en cache les données seront probablement toujours accessible car le remplissage remettra tout en place.
        /// Vous pouvez toutefois toujours utiliser la propriété State pour changer l'état d'utilisabilité du cache manuellement.
        /// </summary>
        public void Clear()
        {
            // Waits for any pending fetch first, so that fetch cannot fill the cache again after
            // it has been cleared. The wait result is discarded.
            this.CheckAndFillCache();
            this.Cache.Clear();
        }

        /// <summary>
        /// Indique si le cache contient l'entité technicalKey
        /// </summary>
        /// <param name="technicalKey"></param>
        /// <returns></returns>
        public BusinessResult<bool> ContainsByTechnicalKey(TTechnicalKey technicalKey)
        {
            BusinessResult<bool> result = new BusinessResult<bool>();
            result.Merge(this.CheckAndFillCache());
            if (result.IsSuccess)
            {
                result.Value = this.Cache.ContainsByTechnicalKey(technicalKey);
            }
            return result;
        }

        /// <summary>
        /// Gets an entity of type <typeparamref name="TEntity"/> whose <em>technical key</em> is the <paramref name="technicalKey"/> ;
        /// </summary>
        /// <param name="technicalKey">The entity <em>technical key</em> to get.</param>
        /// <returns>
        /// The entity of type <typeparamref name="TEntity"/> whose <em>technical key</em> is the <paramref name="technicalKey"/> 
        /// if it is cached (according to the <see cref="Cache{TTechnicalKey,TEntity}.QueryEqualsDelegator"/>) ; otherwise <em>null</em> (or the 
        /// <em>.Net framework equivalent</em>) is returned.
        /// </returns>
        /// <remarks>
        /// I.e. : If the <paramref name="technicalKey"/> does not exist in the cache, then <em>null</em> is returned (the <see cref="CacheState"/> 
        /// is not changed).
        /// </remarks>
        public BusinessResult<TEntity> GetByTechnicalKey(TTechnicalKey technicalKey)
        {
            BusinessResult<TEntity> result = new BusinessResult<TEntity>();
            result.Merge(this.CheckAndFillCache());
            if (result.IsSuccess)
            {
                result.Value = this.Cache.GetByTechnicalKey(technicalKey);
            }
            return result;
        }

        /// <summary>
        /// Gets a set of entities of type <typeparamref name="TEntity"/> whom the <em>technical key</em> is in the the <paramref name="technicalKeys"/>.
        /// </summary>
        /// <param name="technicalKeys">The entities <em>technical keys</em> to get.</param>
        /// <param name="keysNotInCache">The <paramref name="technicalKeys"/> not in cache.</param>
        /// <returns>
        /// The entities of type <typeparamref name="TEntity"/> whom the <em>technical key</em> exists in the cache. If there is no existing these entities, 
        /// then an empty collection or its <em>.Net framework equivalent</em> is returned. </returns>
        /// <remarks>
        /// I.e. : If some or all of the <paramref name="technicalKeys"/> do not exist in the cache, then <paramref name="keysNotInCache"/> is updated with 
        /// these keys.
        /// </remarks>
        public BusinessResult<IEnumerable<TEntity>> GetByTechnicalKeys(IEnumerable<TTechnicalKey> technicalKeys, out IEnumerable<TTechnicalKey> keysNotInCache)
        {
            BusinessResult<IEnumerable<TEntity>> result = new BusinessResult<IEnumerable<TEntity>>();
            result.Merge(this.CheckAndFillCache());
            // Set to null up front, because out parameters must be assigned even when the wait
            // fails.
            keysNotInCache = null;
            if (result.IsSuccess)
            {
                IEnumerable<TEntity> entities;
                Cache.GetByTechnicalKeys(technicalKeys, out entities, out keysNotInCache);
                result.Value = entities;
            }
            return result;
        }

        /// <summary>
        /// Taks an existing entity and add it in cache
        /// </summary>
        /// <param name="entity"></param>
        public void Add(TEntity entity)
        {
            // The Add overloads do not wait for a pending fetch, so a fetch that is still running
            // can overwrite what is added here.
            this.Cache.Add(entity);
        }

        /// <summary>
        /// Add existing entities in cache, if an entity already exist it will be overwrite.
        /// </summary>
        /// <param name="entities">Entity to add.</param>
        public void Add(IEnumerable<TEntity> entities)
        {
            this.Cache.Add(entities);
        }

        /// <summary>
        /// Ajoute l'entité avec la clé fournie dans le cache
        /// </summary>
        /// <param name="technicalKey">Clé technique de l'entité</param>
        /// <param name="entity">Entité</param>
        public void Add(TTechnicalKey technicalKey, TEntity entity)
        {
            this.Cache.Add(technicalKey, entity);
        }

        /// <summary>
        /// Si l'entité est dans le cache elle sera retirée, la clé technique détermine un élément d'égalité.
        /// </summary>
        /// <param name="entity">L'entité à retirer</param>
        public void Remove(TEntity entity)
        {
            // The same rule as Clear: wait first, so a pending fill cannot restore the entity
            // after it is removed.
            this.CheckAndFillCache();
            this.Cache.Remove(entity);
        }

        /// <summary>
        /// Si l'entité est dans le cache elle sera retirée, la clé technique est la identifiant de l'entité.
        /// </summary>
        /// <param name="technicalKey">La clé de l'entité à retirer</param>
        public void RemoveByTechnicalKey(TTechnicalKey technicalKey)
        {
            this.CheckAndFillCache();
            this.Cache.RemoveByTechnicalKey(technicalKey);
        }
    }
}
