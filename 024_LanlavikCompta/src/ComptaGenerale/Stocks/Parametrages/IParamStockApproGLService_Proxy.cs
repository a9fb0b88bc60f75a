/*
 * Sends the three operations of IParamStockApproGLService through the single-channel caller of
 * SingleChannelProxyBase. Two of them take a dossier Guid and return
 * BusinessResult<ParamStocksApproGL>, and one sends a ParamStocksApproGL and returns a plain
 * BusinessResult. Every method follows one pattern: BeforeCall with the operation name, then a
 * retry loop that wraps the argument in a SingleChannelCallParameter, asks CallMethod to run the
 * named operation of IParamStockApproGLService and casts its object result to the declared type,
 * then AfterCall in a finally block. OnExceptionCall decides whether a failed attempt is repeated.
 */
namespace Lanlavik.Compta.ComptaGenerale.Stocks.Parametrages
{
    
    /// <summary>
    /// Single channel proxy
    /// </summary>

    public class IParamStockApproGLService_Proxy : Lanlavik.ServiceModel.Runtime.Proxies.SingleChannelProxyBase, IParamStockApproGLService
    {
        /// <summary>
        /// Passes the caller, provider and context through to the base, which supplies CallMethod,
        /// BeforeCall, AfterCall and OnExceptionCall used below.
        /// </summary>
        public IParamStockApproGLService_Proxy(Lanlavik.ServiceModel.SingleChannelCaller caller, Lanlavik.ServiceModel.ServiceProvider serviceProvider, Lanlavik.ServiceModel.ClientContextBase clientContext) :
            base(caller, serviceProvider, clientContext)
        {
        }

        #region IParamStockApproGLService Members

        /// <copydoc cref="IParamStockApproGLService.ChargerParamStocksApproGL"/>
        public virtual Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Stocks.ParamStocksApproGL> ChargerParamStocksApproGL(System.Guid dossierId)
        {
            // BeforeCall runs once before the loop rather than on each retry. AfterCall, in the
            // finally, runs once whether the method returns or throws.
            BeforeCall("ChargerParamStocksApproGL");
            try
            {
                for (int nbPassage = 0; ; )
                {
                    try
                    {
                        // The Guid is boxed into the parameter together with its declared type and
                        // the None modifier, and because this sits inside the try it is rebuilt on
                        // every pass.
                        Lanlavik.ServiceModel.SingleChannelCallParameter param_dossierId = new Lanlavik.ServiceModel.SingleChannelCallParameter(dossierId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // CallMethod picks the operation by interface type and name string. The
                        // cast to BusinessResult<ParamStocksApproGL> is inside the try, so a
                        // mismatched result goes through OnExceptionCall like any other exception.
                        return (Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Stocks.ParamStocksApproGL>)CallMethod(typeof(IParamStockApproGLService), "ChargerParamStocksApproGL", param_dossierId);
                    }
                    catch (System.Exception ex)
                    {
                        // A true answer retries with the count bumped. A false answer rethrows the
                        // original exception; the bare throw keeps its stack trace.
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
            BeforeCall("ChargerParamStocksApproGLPourGLAnalytique");
            try
            {
                for (int nbPassage = 0; ; )
                {
                    try
                    {
                        Lanlavik.ServiceModel.SingleChannelCallParameter param_dossierId = new Lanlavik.ServiceModel.SingleChannelCallParameter(dossierId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // This is identical to the previous method except for the operation name
                        // string, which is what makes CallMethod run a different operation with
                        // the same Guid argument.
                        return (Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Stocks.ParamStocksApproGL>)CallMethod(typeof(IParamStockApproGLService), "ChargerParamStocksApproGLPourGLAnalytique", param_dossierId);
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
                        // The declared type ParamStocksApproGL is given beside the value, so it is
                        // known even when the caller passes null.
                        Lanlavik.ServiceModel.SingleChannelCallParameter param_paramStocksApproGL = new Lanlavik.ServiceModel.SingleChannelCallParameter(paramStocksApproGL, typeof(Lanlavik.Compta.ComptaGenerale.Stocks.ParamStocksApproGL), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        return (Lanlavik.Data.BusinessResult)CallMethod(typeof(IParamStockApproGLService), "EnregistrerParamStocksApproGL", param_paramStocksApproGL);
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
