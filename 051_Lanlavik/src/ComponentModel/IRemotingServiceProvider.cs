using Lanlavik.Runtime.Remoting;

namespace Lanlavik.ComponentModel
{
    /// <summary>
    /// Fournit les services d'une application distante (remoting) par leur contrat.
    /// </summary>
    public interface IRemotingServiceProvider
    {
        /// <summary>
        /// Service de contrat <typeparamref name="TService"/>.
        /// </summary>
        TService GetService<TService>() where TService : class, IRemotingServiceBase;
    }
}
