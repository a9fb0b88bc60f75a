using Lanlavik.ComponentModel;
using Lanlavik.Data.Internal;
using Lanlavik.Diagnostics;
using Lanlavik.Threading;
using System;
using System.Collections.Generic;

namespace Lanlavik.Data
{
    /// <summary>
    /// Le cache filler n'a d'existance valide lorque multi-threadé
    /// 
    /// Il permet le remplissage du cache les données
    /// </summary>
    public class ParalleleCacheFiller<TTechnicalKey, TEntity, TParam> : DescriptableObjectContextOwnerBase
        where TEntity : class
    {
        internal ICacheDescription CacheDescription { get; set; }
        internal Func<ParalleleCallBackEventArgs<TParam>, BusinessResult<List<TEntity>>> CallBack { get; set; }
        #region Code du thread asynchrone

        private AsyncWorker<BusinessResult<List<TEntity>>> _worker = null;
        /// <summary>
        /// Guards both the finish handling and the step that moves the worker's result into the
        /// cache.
        /// </summary>
        private readonly object _ness = new object();
        /// <summary>
        /// Monitor locks are reentrant, so the lock alone would let the same thread re-enter the
        /// finish handler. This flag blocks that nested call.
        /// </summary>
        private bool _finishedStarted = false;

        // Le worker récupère les entités dans une autre thread :)
        private BusinessResult<List<TEntity>> WorkerCallBack(TParam parameter)
        {
            BusinessResult<List<TEntity>> businessResult = new BusinessResult<List<TEntity>>();
            try
            {
                businessResult = CallBack(new ParalleleCallBackEventArgs<TParam>(parameter));
            }
            catch (Exception exp)
            {
                Trace.Write(exp);
                businessResult.AddError(BusinessErrorKinds.IORef.ThrownError, "AsyncWorker (" + typeof(TEntity).Name + ") : " + exp.Message);
            }

            return businessResult;
        }

        /// <summary>
        /// Starts a fetch only if none is pending. A second call made while a fetch runs is
        /// ignored, along with its parameter.
        /// </summary>
        public void AsyncLoadCache(TParam parameter)
        {
            if (_worker == null)
            {
                _worker = new AsyncWorker<BusinessResult<List<TEntity>>>(() => WorkerCallBack(parameter));
                _worker.Finished += _worker_Finished;
                _worker.Start(null);
            }
        }

        private void _worker_Finished(object sender, EventArgs e)
        {
            // Both the Finished event and Wait() can reach this handler; the lock and the flag
            // make the cache fill happen once.
            lock (_ness)
            {
                if (_finishedStarted == false)
                {
                    _finishedStarted = true;
                    try
                    {
                        if (_worker != null)
                        {
                            // The handler is unsubscribed before the fill, so the event cannot
                            // trigger a second pass on the same worker.
                            _worker.Finished -= _worker_Finished;
                        }
                        WorkerFinished();
                    }
                    finally
                    {
                        _finishedStarted = false;
                    }
                }
            }
        }

        /// <summary>
        /// Remplit le cache si l'état est "in_Progress" c'est à dire pas rempli
        /// </summary>
        /// <returns></returns>
        public BusinessResult CheckAndFillCache()
        {
            // Returns an empty, successful result when no fetch was ever started; it never starts
            // one itself.
            return Wait();
        }

        /// <param name="worker"></param>
        private void FillCache(AsyncWorker<BusinessResult<List<TEntity>>> worker)
        {
            // The cache is filled only while it is still InProgress and the fetch succeeded. A
            // cache forced to Ready keeps its content, and a failed fetch leaves it unfilled.
            if (Cache.State == CacheState.Empty && worker.Result.IsSuccess)
            {
                List<TEntity> clist = worker.Result.Value;

                Cache.Add(clist);  // remplit le cache
                Cache.State = CacheState.Loaded;
            }
        }

        /// <summary>
        /// Utiliser en fermeture :
        /// Annule le fetch running, ou récupère les valeurs s'il est fini
        /// </summary>
        /// <returns></returns>
        public BusinessResult Wait()
        {
            BusinessResult result = new BusinessResult();
            AsyncWorker<BusinessResult<List<TEntity>>> worker = _worker;
            if (worker != null)
            {
                // si le fetch est running, on attend qu'il se termine, cette ligne bloque donc le thread
                worker.Wait();

                // Merge dans la businessResult
                result.Merge(worker.Result);

                // car _worker_Finished ne sera du coup jamais appellé...
                _worker_Finished(null, EventArgs.Empty);
            }

            return result;
        }

        #endregion

        /// <summary>
        /// Cache de l'entité
        /// </summary>
        public Cache<TTechnicalKey, TEntity> Cache
        {

            get
            {
                Cache<TTechnicalKey, TEntity> result;
                // The cache is resolved on every access through the owner context. It is null if
                // CacheDescription is not a CacheDescription of these same type arguments.
                result = this.InstanceFor<Cache<TTechnicalKey, TEntity>>(CacheDescription as CacheDescription<TTechnicalKey, TEntity>);
                return result;
            }
        }

        private void WorkerFinished()
        {
            lock (_ness)
            {
                if (_worker == null)
                {
                    return;
                }
                FillCache(_worker);
                // Clearing the worker means later waits return at once, and a new AsyncLoadCache
                // call can start a fresh fetch.
                _worker = null;
            }
        }
    }
}
