using Lanlavik.ComponentModel;
using Lanlavik.Data.Internal;
using Lanlavik.Exceptions;
using System;
using System.Collections.Generic;

namespace Lanlavik.Data
{
    /// <summary>
    /// Conçu à partir d'un backup de QueryCache et pour l'utilisation du modèle en colonne tranchée.
    /// Ce cache permet de gérer les égalités requêtes avec une délégate (AreEqualsEvent) pour gérer l'égalité d'un type de requête
    /// 
    /// Il est possible de savoir sans faire de remplissage complet si une requêtes est déjà dans le cache
    /// 
    /// Du à l'absence de test d'égalité. On ne peut pas utilisé ce cache avec un CacheQueryById
    /// Car il n'y a pas de critère de différenciation.
    /// </summary>
    /// <typeparam name="TTechnicalKey"></typeparam>
    /// <typeparam name="TEntity"></typeparam>
    /// <typeparam name="TQuery"></typeparam>
    public class ParalleleQueryCache<TTechnicalKey, TEntity, TQuery> : DescriptableObjectContextOwnerBase where TEntity : class
    {

        #region Paramètres constructeur

        /// <summary>
        /// CallBack pour le remplissage du cache
        /// </summary>
        internal Func<ParalleleCallBackEventArgs<TQuery>, BusinessResult<List<TEntity>>> CallBack
        {
            get;
            set;
        }

        /// <summary>
        /// Evenement pour la gestion de l'égalité d'un paramètre de type requête du cache
        /// </summary>
        public event QueryEqualsDelegate<TQuery> AreEqualsEvent;


        /// <summary>
        /// Delegate du cache. Delegation des opérations sur l'identifiant des entités à un controleur externe pour
        /// les collections génerique
        /// </summary>
        internal Func<TEntity, TTechnicalKey> CallBackTechnicalKey
        {
            get;
            set;
        }

        /// <summary>
        /// ObjectScope donné au cache paralléle (dedans)
        /// </summary>
        internal ObjectScope Scope
        {
            get;
            set;
        }

        #endregion

        /// <summary>
        /// Description du constructeur
        /// </summary>
        /// <param name="callBack">Fonction pour le remplissage du cache</param>
        /// <param name="callBackTechnicalKey">Delegate de controle sur la récupération des identifaints des entités cache</param>
        /// <param name="scope">ObjectScope</param>
        public ParalleleQueryCache(Func<ParalleleCallBackEventArgs<TQuery>, BusinessResult<List<TEntity>>> callBack, Func<TEntity, TTechnicalKey> callBackTechnicalKey, ObjectScope scope)
        {
            CallBack = callBack;
            CallBackTechnicalKey = callBackTechnicalKey;
            Scope = scope;
        }

        /// <summary>
        /// Description du remplissage du cache
        /// </summary>
        private ParalleleQueryCacheFillerDescription<TTechnicalKey, TEntity, TQuery, ParalleleQueryCacheFiller<TTechnicalKey, TEntity, TQuery>> _paralleleQueryCacheFillerDescription = null;
        private ParalleleQueryCacheFillerDescription<TTechnicalKey, TEntity, TQuery, ParalleleQueryCacheFiller<TTechnicalKey, TEntity, TQuery>> ParalleleQueryCacheFillerDescription
        {
            get
            {
                if (this._paralleleQueryCacheFillerDescription == null)
                {
                    // The filler and the cache share QueryCacheDescription, so both work on the
                    // same QueryCache instance.
                    this._paralleleQueryCacheFillerDescription = new ParalleleQueryCacheFillerDescription<TTechnicalKey, TEntity, TQuery, ParalleleQueryCacheFiller<TTechnicalKey, TEntity, TQuery>>(this.Scope, this.QueryCacheDescription, this.CallBack, this.CallBackTechnicalKey);

                    // This adds the subscribers present at first use. Handlers added to
                    // AreEqualsEvent afterwards never reach the description.
                    this._paralleleQueryCacheFillerDescription.AreEqualsEvent += this.AreEqualsEvent;
                }
                return this._paralleleQueryCacheFillerDescription;
            }
        }

        /// <summary>
        /// Appelle la méthode de callback avec l'istance de la "query"
        /// </summary>
        /// <param name="query"></param>
        public void PreloadAsync(TQuery query)
        {
            ParalleleQueryCacheFiller<TTechnicalKey, TEntity, TQuery> parallelecacheFiller = this.InstanceFor<ParalleleQueryCacheFiller<TTechnicalKey, TEntity, TQuery>>(this.ParalleleQueryCacheFillerDescription);
            parallelecacheFiller.AsyncLoadCache(query);
        }

        /// <summary>
        /// Remplit le cache
        /// </summary>
        /// <returns></returns>
        private BusinessResult CheckAndFillCache()
        {
            ParalleleQueryCacheFiller<TTechnicalKey, TEntity, TQuery> parallelecacheFiller = this.InstanceFor<ParalleleQueryCacheFiller<TTechnicalKey, TEntity, TQuery>>(this.ParalleleQueryCacheFillerDescription);
            return parallelecacheFiller.CheckAndFillCache();
        }

        /// <summary>
        /// Description de la proprieté Cache
        /// </summary>
        protected QueryCacheDescription<TTechnicalKey, TEntity, TQuery> QueryCacheDescription
        {
            get
            {
                if (this._queryCacheDescription == null)
                {
                    this._queryCacheDescription = new QueryCacheDescription<TTechnicalKey, TEntity, TQuery>(this.Scope);
                    // The same rule: query equality uses only the handlers subscribed before the
                    // first access.
                    this._queryCacheDescription.AreEqualsEvent += this.AreEqualsEvent;
                }
                return this._queryCacheDescription;
            }
        }

        /// <summary>
        /// Cache de l'entité
        /// </summary>
        private QueryCache<TTechnicalKey, TEntity, TQuery> Cache
        {

            get
            {
                return this.InstanceFor<QueryCache<TTechnicalKey, TEntity, TQuery>>(this.QueryCacheDescription);
            }
        }


        private QueryCacheDescription<TTechnicalKey, TEntity, TQuery> _queryCacheDescription = null;

        /// <summary>
        /// Ajout les entitiés spécifiées dans la collection d'entités du cache mais n'ajoute aucune requête associée.
        /// </summary>
        /// <param name="entities"></param>
        public void AddEntities(IEnumerable<TEntity> entities)
        {
            this.Cache.AddEntities(entities);
        }

        /// <summary>
        /// Ajoute une "query" entité au cache
        /// </summary>
        /// <param name="query">Query contenant un</param>
        /// <param name="entity">L'entité</param>
        public void AddEntityByQuery(TQuery query, TEntity entity)
        {
            this.Cache.AddEntityByQuery(query, entity);
        }

        /// <summary>
        /// Ajoute un ensemble d'entité à la "query" de manière simultanée.
        /// </summary>
        /// <param name="query"></param>
        /// <param name="entities"></param>
        public void AddRangeEntitiesByQuery(TQuery query, IEnumerable<TEntity> entities)
        {
            this.Cache.AddRangeEntitiesByQuery(query, entities);
        }

        /// <summary>
        /// Met à jour l'entité resérencée par la "query" dans le cache avec les valeurs de l'entité en paramètre si la query
        /// est en cache.
        /// </summary>
        /// <param name="query">La "query" dont on doit mettre à jour l'entité associée.</param>
        /// <param name="entity">L'entité servant à la mise à jour. Toutes les valeurs de l'entité sont copiées dans l'entité associée à la "query".</param>
        public void UpdateEntityByQuery(TQuery query, TEntity entity)
        {
            this.Cache.UpdateEntityByQuery(query, entity);
        }

        /// <summary>
        /// Add the query as found in cache with the given entities
        /// </summary>
        /// <param name="query">L'identifiant</param>
        public void AddQuery(TQuery query, IEnumerable<TEntity> entities)
        {
            this.Cache.AddQuery(query, entities);
        }

        /// <summary>
        /// Erase the entities cache and key cache. Other information change is not changed.
        /// </summary>
        public void Clear()
        {
            // Waits for any pending fetch so it cannot fill the cache again after the clear. The
            // wait result is discarded.
            this.CheckAndFillCache();
            this.Cache.Clear();
        }

        /// <summary>
        /// Erase the entities cache and query cache for entities associated with any query.
        /// </summary>
        /// <param name="entitiesKeys">The keys corresponding to the entities to delete</param>
        public void RemoveEntitiesAndQueriesByKeys(IEnumerable<TTechnicalKey> entitiesKeys)
        {
            // Waiting first keeps a pending fill from putting back the entities and queries
            // removed here.
            this.CheckAndFillCache();
            this.Cache.RemoveEntitiesAndQueriesByKeys(entitiesKeys);
        }

        /// <summary>
        /// Teste la présence d'une entité par rapport à sa clé technique.
        /// </summary>
        /// <param name="entityId"></param>
        /// <returns></returns>
        public BusinessResult<bool> ContainsEntity(TTechnicalKey entityId)
        {
            BusinessResult<bool> result = new BusinessResult<bool>();
            // Waits for a pending fetch but never starts one, so an answer of false can simply
            // mean no load was started yet.
            result.Merge(this.CheckAndFillCache());
            if (result.IsSuccess)
            {
                result.Value = this.Cache.ContainsEntity(entityId);
            }
            return result;
        }

        /// <summary>
        /// Indique si la query passée en parmètre est en cache
        /// </summary>
        /// <param name="query"></param>
        /// <returns></returns>
        public BusinessResult<bool> ContainsQuery(TQuery query)
        {
            BusinessResult<bool> result = new BusinessResult<bool>();
            // The same rule: if this query was never preloaded, the result only reflects what is
            // already cached.
            result.Merge(this.CheckAndFillCache());
            if (result.IsSuccess)
            {
                result.Value = this.Cache.ContainsQuery(query);
            }
            return result;
        }

        /// <summary>
        /// Retourne toutes les entités du cache
        /// </summary>
        /// <returns></returns>
        public BusinessResult<IEnumerable<TEntity>> GetEntities()
        {
            BusinessResult<IEnumerable<TEntity>> result = new BusinessResult<IEnumerable<TEntity>>();
            result.Merge(this.CheckAndFillCache());
            if (result.IsSuccess)
            {
                result.Value = this.Cache.GetEntities();
            }
            return result;
        }

        /// <summary>
        /// Retourne les entités correspondant à la requête passée en paramètre s'il en existe.
        /// </summary>
        /// <param name="query">La "query" pour laquelle on souhaite les entités associées.</param>
        /// <returns>Toutes les entités correspondant à la "query" spécifiée.</returns>
        /// <remarks>
        /// I.e. : Si la "query" n'existe pas, retourne <em>null</em> ou son meilleur équivalent (<em>Nothing</em> pour le VB).
        /// Sinon la collection retournée contient toutes les entités.
        /// </remarks>
        public BusinessResult<IEnumerable<TEntity>> GetEntitiesByQuery(TQuery query)
        {
            BusinessResult<IEnumerable<TEntity>> result = new BusinessResult<IEnumerable<TEntity>>();
            // A fetch already pending for another query is not replaced. This query is then
            // fetched only if that earlier fetch covered it.
            this.PreloadAsync(query);
            result.Merge(this.CheckAndFillCache());
            if (result.IsSuccess)
            {
                result.Value = this.Cache.GetEntitiesByQuery(query);
            }
            return result;
        }

        /// <summary>
        /// Retounre l'entité avec la clé fournie, si il n'existe pas elle ne sera pas requettée (car vous avez la clé).
        /// </summary>
        /// <param name="entityId"></param>
        /// <returns></returns>
        public BusinessResult<TEntity> GetEntity(TTechnicalKey entityId)
        {
            // No fetch is started for an unknown key; the key alone gives no query to fetch by.
            BusinessResult<TEntity> result = new BusinessResult<TEntity>();
            result.Merge(this.CheckAndFillCache());
            if (result.IsSuccess)
            {
                result.Value = this.Cache.GetEntity(entityId);
            }
            return result;
        }


        /// <summary>
        /// Efface les entités correspondant aux clés fournies du cache mais pas les queries associées à ces entités.
        /// </summary>
        /// <param name="entitiesKeys">Les clés des entités à effacer, si vous ne connaissez pas la clé utilisez l'autre surcharge</param>
        public void RemoveEntitiesByKeys(IEnumerable<TTechnicalKey> entitiesKeys)
        {
            // Waits for a pending fetch first, so that fetch cannot put back the entities removed
            // here.
            this.CheckAndFillCache();
            this.Cache.RemoveEntitiesByKeys(entitiesKeys);
        }

        /// <summary>
        /// Efface la query passée en paramètre. Les valeurs des entités associées à la query ne sont pas supprimées.
        /// </summary>
        /// <param name="query">La "query" servant de clé pour retrouver les entités à effacer.</param>
        /// <remarks>
        /// I.e. : Si la "query" existe, efface la query mais pas les valeurs. Sinon la méthode se termine sans action.
        /// </remarks>
        public void RemoveQuery(TQuery query)
        {
            // The same wait-then-remove order, so a pending fill cannot restore the query after
            // its removal.
            this.CheckAndFillCache();
            this.Cache.RemoveQuery(query);
        }
    }
}
