/*
 * Sends the streaming stock-movement list request through the single-channel caller handed to
 * SingleChannelProxyBase instead of running it locally. The filter is wrapped as a typed call
 * parameter, CallMethod is told which interface and operation to invoke, and its untyped result is
 * cast back to StreamResponse. Each failure goes to OnExceptionCall, which decides whether another
 * attempt is made.
 */
namespace Lanlavik.Compta.ComptaGenerale.Stocks
{
    
    /// <summary>
    /// Single channel proxy
    /// </summary>

    public class IMouvementStockApproStreamingService_Proxy : Lanlavik.ServiceModel.Runtime.Proxies.SingleChannelProxyBase, IMouvementStockApproStreamingService
    {
        public IMouvementStockApproStreamingService_Proxy(Lanlavik.ServiceModel.SingleChannelCaller caller, Lanlavik.ServiceModel.ServiceProvider serviceProvider, Lanlavik.ServiceModel.ClientContextBase clientContext) :
            base(caller, serviceProvider, clientContext)
        {
        }

        #region IMouvementStockApproStreamingService Members

        /// <copydoc cref="IMouvementStockApproStreamingService.ChargerListeMvtStockAppro"/>
        public virtual Lanlavik.ServiceModel.Streaming.StreamResponse ChargerListeMvtStockAppro(FiltreMvtTransfertStock filtreMvtTransfertStock)
        {
            BeforeCall("ChargerListeMvtStockAppro");
            try
            {
                // The loop has no exit test and ends only by returning or by rethrowing, so the
                // number of attempts is decided entirely by OnExceptionCall, which receives 0 on
                // the first attempt.
                for (int nbPassage = 0; ; )
                {
                    try
                    {
                        Lanlavik.ServiceModel.SingleChannelCallParameter param_filtreMvtTransfertStock = new Lanlavik.ServiceModel.SingleChannelCallParameter(filtreMvtTransfertStock, typeof(FiltreMvtTransfertStock), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // The cast sits inside the try, so a result of the wrong type raises an
                        // InvalidCastException that also reaches OnExceptionCall and can trigger a
                        // retry.
                        return (Lanlavik.ServiceModel.Streaming.StreamResponse)CallMethod(typeof(IMouvementStockApproStreamingService), "ChargerListeMvtStockAppro", param_filtreMvtTransfertStock);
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
            finally { AfterCall("ChargerListeMvtStockAppro"); }
        }

        #endregion
    }
}
