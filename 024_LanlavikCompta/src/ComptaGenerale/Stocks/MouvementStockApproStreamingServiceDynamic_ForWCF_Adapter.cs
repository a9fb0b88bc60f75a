/*
 * Implements IMouvementStockApproStreamingService on a ServiceProxyBase built from an endpoint
 * configuration name and a WCF configuration file, forwarding the call unchanged to
 * InnerInterface, the IMouvementStockApproStreamingServiceDynamic_ForWCF contract. BeforeCall and
 * AfterCall bracket the whole series of attempts, and OnExceptionCall chooses between retrying and
 * rethrowing.
 */
namespace Lanlavik.Compta.ComptaGenerale.Stocks
{
    
    /// <summary>
    /// Generic proxy
    /// </summary>

    public class MouvementStockApproStreamingServiceDynamic_ForWCF_Adapter : Lanlavik.ServiceModel.Runtime.Proxies.ServiceProxyBase<IMouvementStockApproStreamingServiceDynamic_ForWCF>, IMouvementStockApproStreamingService
    {
        public MouvementStockApproStreamingServiceDynamic_ForWCF_Adapter(string endpointConfigurationName, string wcfFileConfig, Lanlavik.ServiceModel.ClientContextBase context, Lanlavik.ServiceModel.ServiceProvider serviceProvider) :
            base(endpointConfigurationName, wcfFileConfig, context, serviceProvider)
        {
        }

        #region IMouvementStockApproStreamingService Members

        /// <copydoc cref="IMouvementStockApproStreamingService.ChargerListeMvtStockAppro"/>
        public virtual Lanlavik.ServiceModel.Streaming.StreamResponse ChargerListeMvtStockAppro(FiltreMvtTransfertStock filtreMvtTransfertStock)
        {
            BeforeCall("ChargerListeMvtStockAppro");
            try
            {
                for (int nbPassage = 0; ; )
                {
                    try
                    {
                        // The filter goes to the typed contract as it is, with no
                        // SingleChannelCallParameter wrapping, and each retry resends the same
                        // instance.
                        return InnerInterface.ChargerListeMvtStockAppro(filtreMvtTransfertStock);
                    }
                    catch (System.Exception ex)
                    {
                        if (OnExceptionCall(ex, nbPassage))
                        {
                            // Because the count is incremented before looping, OnExceptionCall
                            // receives the number of attempts that failed before the current one:
                            // 0 for the first failure and 1 for the second.
                            nbPassage += 1;
                        }
                        else
                            throw;
                    }
                }
            }
            finally { AfterCall("ChargerListeMvtStockAppro"); }
        }

        #endregion
    }
}
