/*
 * Adapter that exposes ICommentaireStreamingService on top of
 * ServiceProxyBase<ICommentaireStreamingServiceDynamic_ForWCF>. Its one operation passes the
 * StreamParameters to InnerInterface and returns the StreamResponse it gets back. Like the other
 * proxies, the call is wrapped in BeforeCall, retries driven by OnExceptionCall, and AfterCall in
 * a finally block.
 */
namespace Lanlavik.Compta.ComptaGenerale.Common
{
    using System;
    using Lanlavik.ServiceModel;
    using Lanlavik.ServiceModel.Runtime.Proxies;
    using Lanlavik.ServiceModel.Streaming;

    public class CommentaireStreamingServiceDynamic_ForWCF_Adapter: ServiceProxyBase<ICommentaireStreamingServiceDynamic_ForWCF>, ICommentaireStreamingService
    {
        
        
        public CommentaireStreamingServiceDynamic_ForWCF_Adapter(string endpointConfigurationName, string wcfFileConfig, ClientContextBase context, ServiceProvider serviceProvider) : 
                base(endpointConfigurationName, wcfFileConfig, context, serviceProvider)
        {
        }
        
        public virtual StreamResponse ChargerListeCommentaireEtDocComptePeriode(StreamParameters parametreStreaming)
        {
            this.BeforeCall("ChargerListeCommentaireEtDocComptePeriode");
            try
            {
                // Only the call that obtains the StreamResponse is retried. Reading the stream
                // happens after this method has returned, so failures while reading are not
                // retried here.
                for (int retryCount = 0; ; retryCount++)
                {
                    try
                    {
                        return ((StreamResponse)(this.InnerInterface.ChargerListeCommentaireEtDocComptePeriode(parametreStreaming)));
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
                this.AfterCall("ChargerListeCommentaireEtDocComptePeriode");
            }
        }
    }
}
