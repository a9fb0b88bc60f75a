using Lanlavik.ComponentModel;
using Lanlavik.ServiceModel;

namespace Lanlavik.Data
{
    /// <summary>
    /// Base des fournisseurs de données métier : ils obtiennent leurs caches et les autres fournisseurs par leurs
    /// descriptions (<see cref="DescriptableObjectContextOwnerBase.InstanceFor{T}"/>), et les services par
    /// <see cref="InstanceOf{TService}"/>.
    /// </summary>
    public abstract class BusinessDataProviderBase : DescriptableObjectContextOwnerBase
    {
        protected BusinessDataProviderBase()
        {
        }

        /// <summary>
        /// Service <typeparamref name="TService"/> de l'application.
        /// </summary>
        public TService InstanceOf<TService>() where TService : class
        {
            return ServiceProviderHelper<TService>.Instance;
        }
    }
}
