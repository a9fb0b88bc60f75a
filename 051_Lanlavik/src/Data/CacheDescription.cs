/*
 * Builds the entity cache for an object scope: CreateInstance makes a Cache with the key comparer
 * given here and links it back to this description. Through that link,
 * CacheHelper.ClearAllCache(description) finds and empties every cache created from this
 * description.
 */
using System.Collections.Generic;
using Lanlavik.ComponentModel;
using Lanlavik.ComponentModel.Internal;

namespace Lanlavik.Data
{
    /// <summary>
    /// Description d'un cache d'entités : sa portée dans les contextes d'objets, et la comparaison de ses clés.
    /// </summary>
    public class CacheDescription<TTechnicalKey, TEntity> : ObjectDescriptionBase<Cache<TTechnicalKey, TEntity>>, ICacheDescription<TTechnicalKey, TEntity>
    {
        private readonly IEqualityComparer<TTechnicalKey> _comparer;

        public CacheDescription()
            : this(ObjectScope.Context)
        {
        }

        public CacheDescription(ObjectScope scope)
            : this(scope, null)
        {
        }

        public CacheDescription(ObjectScope scope, IEqualityComparer<TTechnicalKey> comparer)
            : base(scope)
        {
            // A null comparer makes the cache fall back to the default equality of the key type.
            _comparer = comparer;
        }

        protected override Cache<TTechnicalKey, TEntity> CreateInstance()
        {
            Cache<TTechnicalKey, TEntity> cache = new Cache<TTechnicalKey, TEntity>(_comparer);
            // Without this link the cache would be skipped when clearing by description, since
            // that search compares the cache's Description with the description given.
            cache.Description = this;
            return cache;
        }
    }
}
