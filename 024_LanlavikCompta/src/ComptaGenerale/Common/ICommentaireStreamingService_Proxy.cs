/*
 * Proxy that implements ICommentaireStreamingService without calling an interface member directly.
 * It wraps the argument in a SingleChannelCallParameter and passes it, along with the interface
 * type and the method name, to CallMethod from SingleChannelProxyBase. The reply is cast to
 * StreamResponse, and the whole call sits inside the BeforeCall, retry and AfterCall sequence.
 */
namespace Lanlavik.Compta.ComptaGenerale.Common
{
    using System;
    using Lanlavik.ServiceModel;
    using Lanlavik.ServiceModel.Runtime.Proxies;
    using Lanlavik.ServiceModel.Streaming;

    public class ICommentaireStreamingService_Proxy: SingleChannelProxyBase, ICommentaireStreamingService
    {
        
        
        /// <summary>
        /// The SingleChannelCaller, service provider and client context are handed to the base and
        /// are not stored here; the proxy has no fields.
        /// </summary>
        public ICommentaireStreamingService_Proxy(SingleChannelCaller caller, ServiceProvider serviceProvider, ClientContextBase clientContext) : 
                base(caller, serviceProvider, clientContext)
        {
        }
        
        public virtual StreamResponse ChargerListeCommentaireEtDocComptePeriode(StreamParameters parametreStreaming)
        {
            this.BeforeCall("ChargerListeCommentaireEtDocComptePeriode");
            try
            {
                for (int retryCount = 0; ; retryCount++)
                {
                    try
                    {
                        // The parameter object is rebuilt on each attempt because it sits inside
                        // the retry. Its declared type comes from typeof, not from the value, so a
                        // null parametreStreaming is still labelled StreamParameters.
                        SingleChannelCallParameter parameter0 = new SingleChannelCallParameter(parametreStreaming, typeof(StreamParameters), SingleChannelCallParameterModifier.None);
                        // The method name is a plain string that the compiler does not check
                        // against ICommentaireStreamingService, so a rename of that member must be
                        // copied here. The cast is inside the try, so an InvalidCastException also
                        // goes through OnExceptionCall.
                        return ((StreamResponse)(this.CallMethod(typeof(ICommentaireStreamingService), "ChargerListeCommentaireEtDocComptePeriode", parameter0)));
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
