/*
 * Binds IStocksService to SingleChannelProxyBase through its constructor alone; with no operations
 * declared, an instance only carries the caller, service provider and client context to its base
 * class.
 */
namespace Lanlavik.Compta.ComptaGenerale.Stocks
{
    
    /// <summary>
    /// Single channel proxy
    /// </summary>

    public class IStocksService_Proxy : Lanlavik.ServiceModel.Runtime.Proxies.SingleChannelProxyBase, IStocksService
    {
        public IStocksService_Proxy(Lanlavik.ServiceModel.SingleChannelCaller caller, Lanlavik.ServiceModel.ServiceProvider serviceProvider, Lanlavik.ServiceModel.ClientContextBase clientContext) :
            base(caller, serviceProvider, clientContext)
        {
        }

        #region IStocksService Members
        #endregion
    }
}
