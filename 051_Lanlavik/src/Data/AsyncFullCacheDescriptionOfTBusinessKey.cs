using System;
using System.Collections.Generic;
using Lanlavik.ComponentModel;
using Lanlavik.ComponentModel.Internal;

namespace Lanlavik.Data
{
    /// <summary>
    /// Description d'un cache complet par clé technique et par clé métier chargé en arrière-plan : sa portée dans les contextes d'objets et sa
    /// fonction de chargement.
    /// </summary>
    public class AsyncFullCacheDescription<TTechnicalKey, TBusinessKey, TEntity> : ObjectDescriptionBase<AsyncFullCache<TTechnicalKey, TBusinessKey, TEntity>>
    {
        private readonly Func<AsyncFullCacheCallBackEventArgs, BusinessResult<List<TEntity>>> _loader;

        public AsyncFullCacheDescription(ObjectScope scope, Func<AsyncFullCacheCallBackEventArgs, BusinessResult<List<TEntity>>> loader)
            : base(scope)
        {
            _loader = loader;
        }

        protected override AsyncFullCache<TTechnicalKey, TBusinessKey, TEntity> CreateInstance()
        {
            return new AsyncFullCache<TTechnicalKey, TBusinessKey, TEntity>(_loader);
        }
    }
}
