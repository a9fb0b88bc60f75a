using System;
using System.Collections.Generic;
using Lanlavik.ComponentModel;
using Lanlavik.ComponentModel.Internal;

namespace Lanlavik.Data
{
    /// <summary>
    /// Description d'un cache complet chargé en arrière-plan : sa portée dans les contextes d'objets et sa
    /// fonction de chargement.
    /// </summary>
    public class AsyncFullCacheDescription<TTechnicalKey, TEntity> : ObjectDescriptionBase<AsyncFullCache<TTechnicalKey, TEntity>>
    {
        private readonly Func<AsyncFullCacheCallBackEventArgs, BusinessResult<List<TEntity>>> _loader;

        public AsyncFullCacheDescription(ObjectScope scope, Func<AsyncFullCacheCallBackEventArgs, BusinessResult<List<TEntity>>> loader)
            : base(scope)
        {
            _loader = loader;
        }

        protected override AsyncFullCache<TTechnicalKey, TEntity> CreateInstance()
        {
            return new AsyncFullCache<TTechnicalKey, TEntity>(_loader);
        }
    }
}
