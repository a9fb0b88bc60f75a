/*
 * Describes how a scope creates a cache filler. It holds the cache description and the fill
 * callback given at construction, and copies both onto each filler it creates, so the filler can
 * find its cache and fetch entities.
 */
using Lanlavik.ComponentModel;
using Lanlavik.ComponentModel.Internal;
using Lanlavik.Data.Internal;
using System;
using System.Collections.Generic;

namespace Lanlavik.Data
{
    public class ParalleleCacheFillerDescription<TTechnicalKey, TEntity, TParam, TParalleleCacheFiller> :
        ObjectDescriptionBase<TParalleleCacheFiller>
        where TEntity : class
        where TParalleleCacheFiller : ParalleleCacheFiller<TTechnicalKey, TEntity, TParam>, new()
    {
        private readonly ICacheDescription _cacheDescription;
        private readonly Func<ParalleleCallBackEventArgs<TParam>, BusinessResult<List<TEntity>>> _callBack;

        public ParalleleCacheFillerDescription(ObjectScope scope, ICacheDescription cacheDescription, Func<ParalleleCallBackEventArgs<TParam>, BusinessResult<List<TEntity>>> callBack) :
            base(scope)
        {
            this._callBack = callBack;
            this._cacheDescription = cacheDescription;
        }

        protected override TParalleleCacheFiller CreateInstance()
        {
            // The new() constraint lets any filler subclass be built here. The two internal
            // properties are set right after creation, before the instance is returned.
            TParalleleCacheFiller result = new TParalleleCacheFiller();
            result.CacheDescription = _cacheDescription;
            result.CallBack = this._callBack;
            return result;
        }
    }
}
