/*
 * Mirrors ParamStockApproGLServiceDynamic_ForWCF_Adapter in the opposite direction: it implements
 * IParamStockApproGLServiceDynamic_ForWCF by handing each of the three operations to the
 * IParamStockApproGLService that StandardServiceStubBase holds as InnerInterface. No constructor
 * is declared, so the compiler-provided one calls the base's parameterless constructor. Each call
 * gets the same treatment as in the proxies: BeforeCall, the retry loop, and AfterCall in a
 * finally.
 */
namespace Lanlavik.Compta.ComptaGenerale.Stocks.Parametrages
{
    
    /// <summary>
    /// Generic stub
    /// </summary>

    public class ParamStockApproGLService_Adapter : Lanlavik.ServiceModel.Runtime.Proxies.StandardServiceStubBase<IParamStockApproGLService>, IParamStockApproGLServiceDynamic_ForWCF
    {
        #region IParamStockApproGLService Members

        /// <copydoc cref="IParamStockApproGLService.ChargerParamStocksApproGL"/>
        public virtual Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Stocks.ParamStocksApproGL> ChargerParamStocksApproGL(System.Guid dossierId)
        {
            // AfterCall is reached on every exit path after this point: a return, a rethrow, or an
            // exception thrown by OnExceptionCall itself.
            BeforeCall("ChargerParamStocksApproGL");
            try
            {
                for (int nbPassage = 0; ; )
                {
                    try
                    {
                        // Arguments reach InnerInterface unchanged; the stub adds only the
                        // bracketing and the retry around the call.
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
            BeforeCall("ChargerParamStocksApproGLPourGLAnalytique");
            try
            {
                // The counter starts at 0, so OnExceptionCall can tell a first failure from later
                // ones.
                for (int nbPassage = 0; ; )
                {
                    try
                    {
                        return InnerInterface.ChargerParamStocksApproGLPourGLAnalytique(dossierId);
                    }
                    catch (System.Exception ex)
                    {
                        // A false answer rethrows with a bare throw, which keeps the original
                        // stack trace for whoever called the stub.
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
                        // The non-generic BusinessResult comes straight from InnerInterface, and
                        // the paramStocksApproGL reference is reused on every retry.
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
