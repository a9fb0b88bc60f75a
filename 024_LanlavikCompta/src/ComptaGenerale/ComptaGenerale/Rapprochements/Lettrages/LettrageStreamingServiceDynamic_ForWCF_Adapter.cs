/*
 * Adapter that exposes ILettrageStreamingService on top of
 * ServiceProxyBase<ILettrageStreamingServiceDynamic_ForWCF>. ChargerListeAnomalies passes its
 * AnomaliesParameters straight to InnerInterface and returns the StreamResponse, bracketed by
 * BeforeCall and AfterCall and retried only when OnExceptionCall asks for it.
 */
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements.Lettrages
{
    using System;
    using Lanlavik.ServiceModel;
    using Lanlavik.ServiceModel.Runtime.Proxies;
    using Lanlavik.ServiceModel.Streaming;

    public class LettrageStreamingServiceDynamic_ForWCF_Adapter: ServiceProxyBase<ILettrageStreamingServiceDynamic_ForWCF>, ILettrageStreamingService
    {
        
        
        /// <summary>
        /// All four arguments go to ServiceProxyBase unchanged; this class adds nothing to
        /// construction.
        /// </summary>
        public LettrageStreamingServiceDynamic_ForWCF_Adapter(string endpointConfigurationName, string wcfFileConfig, ClientContextBase context, ServiceProvider serviceProvider) : 
                base(endpointConfigurationName, wcfFileConfig, context, serviceProvider)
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
                        return ((StreamResponse)(this.InnerInterface.ChargerListeAnomalies(paramsAnomalies)));
                    }
                    catch (System.Exception exception)
                    {
                        // True from OnExceptionCall repeats the call with the same
                        // paramsAnomalies, and false leads to a rethrow that keeps the stack
                        // trace.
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
