/*
 * Client-side proxy for IParametresStreamingServiceV1 with two import operations. Each sends one
 * StreamParametersGIExterne argument through the single-channel caller and casts the reply to
 * ResponseGIBaseExterne. Both methods follow the same order: BeforeCall once, then attempts in a
 * loop until one returns or OnExceptionCall refuses a retry, then AfterCall once. The only shared
 * state is whatever the base class holds from its constructor arguments.
 */
namespace Lanlavik.GI.External.GestionInterne.Parametres
{
    /// <summary>
    /// The class which implements Proxy code of the service V1
    /// </summary>
    public class IParametresStreamingServiceV1_Proxy : global::Lanlavik.ServiceModel.Runtime.Proxies.SingleChannelProxyBase, global::Lanlavik.GI.External.GestionInterne.Parametres.IParametresStreamingServiceV1
    {
        /// <summary>
        /// Passes the caller, service provider and client context unchanged to
        /// SingleChannelProxyBase.
        /// </summary>
        public IParametresStreamingServiceV1_Proxy(global::Lanlavik.ServiceModel.SingleChannelCaller caller, global::Lanlavik.ServiceModel.ServiceProvider serviceProvider, global::Lanlavik.ServiceModel.ClientContextBase clientContext):base(caller, serviceProvider, clientContext)
        {
        }
    
        /// <summary>
        /// Returns only after a successful attempt. Ends with an exception only when
        /// OnExceptionCall returns false for a failure.
        /// </summary>
        public virtual global::Lanlavik.GI.External.Streaming.ResponseGIBaseExterne ImporterFichierPIC(global::Lanlavik.GI.External.Streaming.StreamParametersGIExterne streamFichierPic)
        {
            this.BeforeCall("ImporterFichierPIC");
            try
            {
                // The loop has no exit condition of its own. Only the return below or the rethrow
                // can leave it, so the limit on retries rests entirely with OnExceptionCall.
                int errorCount = 0;
                while (true)
                {
                    try
                    {
                        // The parameter is rebuilt on every attempt, but it wraps the same
                        // streamFichierPic instance each time. The declared type is given
                        // explicitly rather than taken from the value, which may be null.
                        global::Lanlavik.ServiceModel.SingleChannelCallParameter inParam0 = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(streamFichierPic, typeof(global::Lanlavik.GI.External.Streaming.StreamParametersGIExterne), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);

                        // The cast is inside the try, so a reply of the wrong type raises
                        // InvalidCastException. That exception goes through OnExceptionCall like
                        // any call failure and may trigger a retry.
                        return (Lanlavik.GI.External.Streaming.ResponseGIBaseExterne)this.CallMethod(typeof(global::Lanlavik.GI.External.GestionInterne.Parametres.IParametresStreamingServiceV1), "ImporterFichierPIC", inParam0);
                    }
                    catch (global::System.Exception ex)
                    {
                        if (this.OnExceptionCall(ex, errorCount))
                        {
                            errorCount++;
                        }
                        else
                        {
                            // A bare throw rethrows the caught exception with its original stack
                            // trace.
                            throw;
                        }
                    }
                }
            }
            finally
            {
                this.AfterCall("ImporterFichierPIC");
            }
        }
        
        /// <summary>
        /// Same path as ImporterFichierPIC, with only the operation name and argument changed. Its
        /// error count is separate from that method's.
        /// </summary>
        public virtual global::Lanlavik.GI.External.Streaming.ResponseGIBaseExterne ImporterFichierGVU(global::Lanlavik.GI.External.Streaming.StreamParametersGIExterne streamFichierGvu)
        {
            this.BeforeCall("ImporterFichierGVU");
            try
            {
                int errorCount = 0;
                while (true)
                {
                    try
                    {
                        global::Lanlavik.ServiceModel.SingleChannelCallParameter inParam0 = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(streamFichierGvu, typeof(global::Lanlavik.GI.External.Streaming.StreamParametersGIExterne), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);

                        return (Lanlavik.GI.External.Streaming.ResponseGIBaseExterne)this.CallMethod(typeof(global::Lanlavik.GI.External.GestionInterne.Parametres.IParametresStreamingServiceV1), "ImporterFichierGVU", inParam0);
                    }
                    catch (global::System.Exception ex)
                    {
                        if (this.OnExceptionCall(ex, errorCount))
                        {
                            errorCount++;
                        }
                        else
                        {
                            throw;
                        }
                    }
                }
            }
            finally
            {
                // The name must match the one given to BeforeCall so each pair of before and after
                // notifications refers to the same operation.
                this.AfterCall("ImporterFichierGVU");
            }
        }
    }
}
