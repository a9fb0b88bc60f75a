using Lanlavik.ComponentModel;
using Lanlavik.ComponentModel.Internal;

namespace Lanlavik.Data
{
    /// <summary>
    /// Description d'un cache d'entités par clé technique et par clé métier : sa portée dans les contextes d'objets.
    /// </summary>
    public class CacheDescription<TTechnicalKey, TBusinessKey, TEntity> : ObjectDescriptionBase<Cache<TTechnicalKey, TBusinessKey, TEntity>>
    {
        public CacheDescription()
            : this(ObjectScope.Context)
        {
        }

        public CacheDescription(ObjectScope scope)
            : base(scope)
        {
        }

        protected override Cache<TTechnicalKey, TBusinessKey, TEntity> CreateInstance()
        {
            return new Cache<TTechnicalKey, TBusinessKey, TEntity>();
        }
    }
}
