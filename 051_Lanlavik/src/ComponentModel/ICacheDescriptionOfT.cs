using Lanlavik.Data;

namespace Lanlavik.ComponentModel
{
    /// <summary>
    /// Description d'un cache d'entités de clé <typeparamref name="TTechnicalKey"/>.
    /// </summary>
    public interface ICacheDescription<TTechnicalKey, TEntity> : ICacheDescription, IObjectDescription<Cache<TTechnicalKey, TEntity>>
    {
    }
}
