/*
 * Binds IStocksService to a ServiceProxyBase over IStocksServiceDynamic_ForWCF. The constructor
 * only forwards the endpoint configuration name, WCF configuration file, context and service
 * provider, and no operations are forwarded.
 */
namespace Lanlavik.Compta.ComptaGenerale.Stocks
{
    
    /// <summary>
    /// Generic proxy
    /// </summary>

    public class StocksServiceDynamic_ForWCF_Adapter : Lanlavik.ServiceModel.Runtime.Proxies.ServiceProxyBase<IStocksServiceDynamic_ForWCF>, IStocksService
    {
        public StocksServiceDynamic_ForWCF_Adapter(string endpointConfigurationName, string wcfFileConfig, Lanlavik.ServiceModel.ClientContextBase context, Lanlavik.ServiceModel.ServiceProvider serviceProvider) :
            base(endpointConfigurationName, wcfFileConfig, context, serviceProvider)
        {
        }

        #region IStocksService Members
        #endregion
    }
}
