/*
 * Describes a full parallel cache for an object scope. It keeps the fill callback and builds each
 * cache from this description's scope and that callback.
 */
using Lanlavik.ComponentModel;
using Lanlavik.ComponentModel.Internal;
using Lanlavik.Data.Internal;
using System;
using System.Collections.Generic;

namespace Lanlavik.Data
{
    public class ParalleleFullCacheDescription<TTechnicalKey, TEntity, TParam> : ObjectDescriptionBase<ParalleleFullCache<TTechnicalKey, TEntity, TParam>>, ICacheDescription
        where TEntity : class
    {
        /// <summary>
        /// Fonction de callback du cache
        /// </summary>
        private readonly Func<ParalleleCallBackEventArgs<TParam>, BusinessResult<List<TEntity>>> _callBack;

        /// <summary>
        /// Méthode de création du cache parallèle
        /// </summary>
        protected override ParalleleFullCache<TTechnicalKey, TEntity, TParam> CreateInstance()
        {
            // Uses the constructor that sets both scope and callback, so the cache's lazily built
            // filler and cache descriptions receive them. The parameterless constructor would
            // leave both unset.
            return new ParalleleFullCache<TTechnicalKey, TEntity, TParam>(this.Scope, this._callBack);
        }

        public ParalleleFullCacheDescription(ObjectScope scope, Func<ParalleleCallBackEventArgs<TParam>, BusinessResult<List<TEntity>>> callBack)
            : base(scope)
        {
            this._callBack = callBack;
        }
    }
}
