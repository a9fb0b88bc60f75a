using Lanlavik.ComponentModel;
using Lanlavik.ComponentModel.Internal;
using Lanlavik.Diagnostics;
using Lanlavik.Threading;
using Lanlavik.Data.Internal;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Lanlavik.Data
{
    /// <summary>
    /// Class of Referential cache filler.
    /// </summary>
    /// <typeparam name="TTechnicalKey">The type of the technical key.</typeparam>
    /// <typeparam name="TEntity">The type of the entity.</typeparam>
    /// <typeparam name="TQuery">The type of the query.</typeparam>
    /// <seealso cref="Lanlavik.ComponentModel.DescriptableObjectContextOwnerBase" />
    public class ParalleleQueryCacheFiller<TTechnicalKey, TEntity, TQuery> : DescriptableObjectContextOwnerBase where TEntity : class
    {
        /// <summary>
        /// Maps each running worker to the query it loads, so a finished worker can be matched back
        /// to its query and removed. The dictionary itself is not locked when workers are added or
        /// enumerated.
        /// </summary>
        private readonly Dictionary<AsyncWorker<BusinessResult<List<TEntity>>>, TQuery> _tachesWorker =
            new Dictionary<AsyncWorker<BusinessResult<List<TEntity>>>, TQuery>();

        /// <summary>
        /// Serialises the finish handling, since Finished events and Wait can both reach it.
        /// </summary>
        private readonly object _ness = new object();
        /// <summary>
        /// Reentrancy guard: while one finish is being handled, a nested call to the finish handler
        /// on the same thread does nothing.
        /// </summary>
        private bool _finishedStarted;

        /// <summary>
        /// Gets or sets le CacheDescription.
        /// </summary>
        /// <value>The CacheDescription.</value>
        internal IObjectDescription CacheDescription { get; set; }

        /// <summary>
        /// Méthode appelée en asynchrone retournant les entités
        /// </summary>
        internal Func<ParalleleCallBackEventArgs<TQuery>, BusinessResult<List<TEntity>>> CallBack { get; set; }

        /// <summary>
        /// Méthode retournant la valeur de la clef primaire de l'entité
        /// </summary>
        internal Func<TEntity, TTechnicalKey> CallBackTechnicalKey { get; set; }

        /// <summary>
        /// Méthode retournant <see cref="Boolean"/>
        /// <para>true si les requêtes sont égales, false dans le cas contraire</para>
        /// </summary>
        public event QueryEqualsDelegate<TQuery> AreEqualsEvent;

        /// <summary>
        /// Workers the back.
        /// </summary>
        /// <param name="query">The query.</param>
        /// <returns>A TEntity of elements.</returns>
        private BusinessResult<List<TEntity>> WorkerCallBack(TQuery query)
        {
            // A fresh result is returned when the callback throws, so callers always get a
            // non-null result carrying the error.
            var toReturn = new BusinessResult<List<TEntity>>();
            try
            {
                toReturn = CallBack(new ParalleleCallBackEventArgs<TQuery>(query));
            }
            catch (Exception ex)
            {
                // The exception is traced and turned into a business error instead of escaping the
                // worker thread.
                Trace.Write(ex);
                toReturn.AddError(BusinessErrorKinds.IORef.ThrownError, "AsyncWorker (" + typeof(TEntity).Name + ") : " + ex.Message);
            }
            return toReturn;
        }

        /// <summary>
        /// Execute la Requete de manière Asynchrone
        /// </summary>
        /// <param name="query">Requête exécutée</param>
        public void AsyncLoadCache(TQuery query)
        {
            // A query already cached, or already being loaded, starts no second worker.
            if (CheckCanLoadCache(query))
            {
                var worker = new AsyncWorker<BusinessResult<List<TEntity>>>(() => WorkerCallBack(query));
                // The worker is registered before it starts, so a finish arriving right away finds
                // its query in the map.
                _tachesWorker.Add(worker, query);
                worker.Finished += _worker_Finished;
                worker.Start(null);
            }
        }

        /// <summary>
        ///     Gère la fin du thread de chargement des données du cache
        /// </summary>
        /// <param name="sender">Worker parallele</param>
        /// <param name="e"></param>
        private void _worker_Finished(object sender, EventArgs e)
        {
            lock (_ness)
            {
                // A second finish notification for a worker, while one is being processed on the
                // same thread, is dropped.
                if (!_finishedStarted)
                {
                    _finishedStarted = true;

                    try
                    {
                        var worker = (AsyncWorker<BusinessResult<List<TEntity>>>)sender;
                        // Throws if the worker was already removed, for example when it finished
                        // once through the event and once through Wait.
                        var query = _tachesWorker[worker];

                        if (worker != null)
                        {
                            // Unsubscribing keeps a worker from being processed twice through its
                            // Finished event.
                            worker.Finished -= _worker_Finished;
                        }

                        WorkerFinished(worker, query);
                    }
                    finally
                    {
                        // Reset in finally so that an exception while filling the cache does not
                        // block all later finishes.
                        _finishedStarted = false;
                    }
                }
            }
        }

        /// <summary>
        /// Implementation de la verification du cache (Verifie qu'il n'est pas chargé déjà ou en cours de chargement)
        /// </summary>
        /// <param name="query">Requête exécutée</param>
        /// <returns><see cref="Boolean"/>
        /// <para>true si le cache peut être chargé, false dans le cas contraire</para></returns>
        public bool CheckCanLoadCache(TQuery query)
        {
            var areEquals = false;
            foreach (KeyValuePair<AsyncWorker<BusinessResult<List<TEntity>>>, TQuery> asyncWorker in _tachesWorker)
            {
                // Requires a handler on AreEqualsEvent; with none attached the invocation throws
                // once any worker is pending.
                if (AreEqualsEvent(asyncWorker.Value, query))
                    areEquals = asyncWorker.Key != null;
            }

            // Only the last matching pending worker decides the outcome, because areEquals is
            // overwritten on every match.
            return !areEquals && !Cache.ContainsQuery(query);
        }

        /// <summary>
        /// Implementation de la verification et récupération des objets issus de la requête
        /// </summary>
        /// <returns>BusinessResult</returns>
        public BusinessResult CheckAndFillCache()
        {
            return Wait();
        }

        /// <summary>
        /// Implementation du stockage des objets issus de la requête dans le cache
        /// </summary>
        /// <param name="worker">service asynchrone</param>
        /// <param name="query">la requête</param>
        private void FillCache(AsyncWorker<BusinessResult<List<TEntity>>> worker, TQuery query)
        {
            // Failed results are not cached, so a later AsyncLoadCache can retry the same query.
            if (!Cache.ContainsQuery(query) && worker.Result.IsSuccess)
            {
                var collectionToAdd = worker.Result.Value;

                Cache.AddQuery(query, collectionToAdd);
            }
        }

        /// <summary>
        /// Attente la finalisation des threads de lechargement du cache
        /// </summary>
        /// <returns>BusinessResult</returns>
        public BusinessResult Wait()
        {
            var message = new BusinessResult();

            // Iterates backwards because each finish removes its worker from the map; going
            // forwards would skip entries.
            for (var i = _tachesWorker.Count - 1; i >= 0; i--)
            {
                var thread = _tachesWorker.ElementAt(i).Key;

                thread.Wait();
                // Errors from every worker are gathered into one result, whether or not the cache
                // was filled.
                message.Merge(thread.Result);

                _worker_Finished(thread, new EventArgs());
            }

            return message;
        }

        /// <summary>
        /// Gets ParalleleQueryCache.
        /// </summary>
        /// <value>Le <see cref="ParalleleQueryCache{TTechnicalKey,TEntity,TQuery}"/> .</value>
        public QueryCache<TTechnicalKey, TEntity, TQuery> Cache
        {
            // The description must be a QueryCacheDescription of the same type arguments;
            // otherwise the cast yields null.
            get { return InstanceFor(CacheDescription as QueryCacheDescription<TTechnicalKey, TEntity, TQuery>); }
        }

        /// <summary>
        /// Workers the finished.
        /// </summary>
        /// <param name="worker">The worker.</param>
        /// <param name="query">The query.</param>
        private void WorkerFinished(AsyncWorker<BusinessResult<List<TEntity>>> worker, TQuery query)
        {
            // Reentrant lock: callers usually already hold it through the finish handler.
            lock (_ness)
            {
                if (worker == null)
                    return;
                FillCache(worker, query);

                _tachesWorker.Remove(worker);
            }
        }
    }
}
