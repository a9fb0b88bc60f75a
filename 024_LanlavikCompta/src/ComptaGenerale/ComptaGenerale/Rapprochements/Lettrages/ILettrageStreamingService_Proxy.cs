/*
 * Proxy that implements ILettrageStreamingService through SingleChannelProxyBase.CallMethod.
 * ChargerListeAnomalies wraps its AnomaliesParameters in a SingleChannelCallParameter, names the
 * target by interface type and method string, and casts the reply to StreamResponse. The call runs
 * inside the usual BeforeCall, OnExceptionCall-driven retry and AfterCall sequence.
 */
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements.Lettrages
{
    using System;
    using Lanlavik.ServiceModel;
    using Lanlavik.ServiceModel.Runtime.Proxies;
    using Lanlavik.ServiceModel.Streaming;

    public class ILettrageStreamingService_Proxy: SingleChannelProxyBase, ILettrageStreamingService
    {
        
        
        public ILettrageStreamingService_Proxy(SingleChannelCaller caller, ServiceProvider serviceProvider, ClientContextBase clientContext) : 
                base(caller, serviceProvider, clientContext)
        {
        }
        
        public virtual StreamResponse ChargerListeAnomalies(AnomaliesParameters paramsAnomalies)
        {
            this.BeforeCall("ChargerListeAnomalies");
            try
            {
                for (int retryCount = 0; ; retryCount++)
                {
                    try
                    {
                        // A new parameter object is built on each attempt, but the same
                        // AnomaliesParameters instance is reused; the proxy does not copy it.
                        SingleChannelCallParameter parameter0 = new SingleChannelCallParameter(paramsAnomalies, typeof(AnomaliesParameters), SingleChannelCallParameterModifier.None);
                        // The retry covers only obtaining the StreamResponse. Reading from the
                        // stream happens later, outside this method and its retry loop.
                        return ((StreamResponse)(this.CallMethod(typeof(ILettrageStreamingService), "ChargerListeAnomalies", parameter0)));
                    }
                    catch (System.Exception exception)
                    {
                        if (this.OnExceptionCall(exception, retryCount))
                        {
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("ChargerListeAnomalies");
            }
        }
    }
}
