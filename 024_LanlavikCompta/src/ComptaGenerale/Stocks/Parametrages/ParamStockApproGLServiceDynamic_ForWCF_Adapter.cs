/*
 * Implements IParamStockApproGLService on a ServiceProxyBase built from an endpoint configuration
 * name and a WCF configuration file, forwarding each of its three operations with the arguments
 * unchanged to InnerInterface, the IParamStockApproGLServiceDynamic_ForWCF contract. Each method
 * brackets its attempts with BeforeCall and AfterCall under its own name. It then lets
 * OnExceptionCall decide, from the exception and the pass count, whether to call InnerInterface
 * again.
 */
namespace Lanlavik.Compta.ComptaGenerale.Stocks.Parametrages
{
    
    /// <summary>
    /// Generic proxy
    /// </summary>

    public class ParamStockApproGLServiceDynamic_ForWCF_Adapter : Lanlavik.ServiceModel.Runtime.Proxies.ServiceProxyBase<IParamStockApproGLServiceDynamic_ForWCF>, IParamStockApproGLService
    {
        /// <summary>
        /// The endpoint name and configuration file path are only handed to the base;
        /// InnerInterface, used by every method here, is a base member.
        /// </summary>
        public ParamStockApproGLServiceDynamic_ForWCF_Adapter(string endpointConfigurationName, string wcfFileConfig, Lanlavik.ServiceModel.ClientContextBase context, Lanlavik.ServiceModel.ServiceProvider serviceProvider) :
            base(endpointConfigurationName, wcfFileConfig, context, serviceProvider)
        {
        }

        #region IParamStockApproGLService Members

        /// <copydoc cref="IParamStockApproGLService.ChargerParamStocksApproGL"/>
        public virtual Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Stocks.ParamStocksApproGL> ChargerParamStocksApproGL(System.Guid dossierId)
        {
            BeforeCall("ChargerParamStocksApproGL");
            try
            {
                // With no exit test, the loop ends only through the return or the rethrow. For
                // example, a first failure answered with true sets the count to 1 and calls
                // InnerInterface again.
                for (int nbPassage = 0; ; )
                {
                    try
                    {
                        // No parameter wrapping is needed here, since the Guid goes straight to
                        // the typed contract, unlike in the single-channel proxy.
                        return InnerInterface.ChargerParamStocksApproGL(dossierId);
                    }
                    catch (System.Exception ex)
                    {
                        if (OnExceptionCall(ex, nbPassage))
                        {
                            nbPassage += 1;
                        }
                        else
                            throw;
                    }
                }
            }
            finally { AfterCall("ChargerParamStocksApproGL"); }
        }

        /// <copydoc cref="IParamStockApproGLService.ChargerParamStocksApproGLPourGLAnalytique"/>
        public virtual Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Stocks.ParamStocksApproGL> ChargerParamStocksApproGLPourGLAnalytique(System.Guid dossierId)
        {
            // BeforeCall precedes the try, so if it throws, AfterCall is not run for this call.
            BeforeCall("ChargerParamStocksApproGLPourGLAnalytique");
            try
            {
                for (int nbPassage = 0; ; )
                {
                    try
                    {
                        return InnerInterface.ChargerParamStocksApproGLPourGLAnalytique(dossierId);
                    }
                    catch (System.Exception ex)
                    {
                        if (OnExceptionCall(ex, nbPassage))
                        {
                            nbPassage += 1;
                        }
                        else
                            throw;
                    }
                }
            }
            finally { AfterCall("ChargerParamStocksApproGLPourGLAnalytique"); }
        }

        /// <copydoc cref="IParamStockApproGLService.EnregistrerParamStocksApproGL"/>
        public virtual Lanlavik.Data.BusinessResult EnregistrerParamStocksApproGL(Lanlavik.Compta.ComptaGenerale.Stocks.ParamStocksApproGL paramStocksApproGL)
        {
            BeforeCall("EnregistrerParamStocksApproGL");
            try
            {
                for (int nbPassage = 0; ; )
                {
                    try
                    {
                        // The same ParamStocksApproGL reference is sent on every pass; nothing
                        // here copies or resets it between attempts.
                        return InnerInterface.EnregistrerParamStocksApproGL(paramStocksApproGL);
                    }
                    catch (System.Exception ex)
                    {
                        if (OnExceptionCall(ex, nbPassage))
                        {
                            nbPassage += 1;
                        }
                        else
                            throw;
                    }
                }
            }
            finally { AfterCall("EnregistrerParamStocksApproGL"); }
        }

        #endregion
    }
}
