/*
 * Client-side adapter working in the opposite direction from ParametresStreamingServiceV1_Adapter.
 * It implements IParametresStreamingServiceV1 by calling an inner
 * IParametresStreamingServiceV1Dynamic_ForWCF that ServiceProxyBase builds from an endpoint
 * configuration. Each of the two import methods runs BeforeCall, forwards the stream argument in a
 * retry loop steered by OnExceptionCall, and finishes with AfterCall.
 */
namespace Lanlavik.GI.External.GestionInterne.Parametres
{
    /// <summary>
    /// The adapter class for the interface IParametresStreamingServiceV1
    /// </summary>
    public class ParametresStreamingServiceV1Dynamic_ForWCF_Adapter : global::Lanlavik.ServiceModel.Runtime.Proxies.ServiceProxyBase<global::Lanlavik.GI.External.GestionInterne.Parametres.IParametresStreamingServiceV1Dynamic_ForWCF>, global::Lanlavik.GI.External.GestionInterne.Parametres.IParametresStreamingServiceV1
    {
        /// <summary>
        /// The endpoint configuration name and WCF configuration file are handed to
        /// ServiceProxyBase, which owns the inner channel. The class itself stores nothing.
        /// </summary>
        public ParametresStreamingServiceV1Dynamic_ForWCF_Adapter(string endpointConfigurationName, string wcfFileConfig, global::Lanlavik.ServiceModel.ClientContextBase context, global::Lanlavik.ServiceModel.ServiceProvider serviceProvider):base(endpointConfigurationName, wcfFileConfig, context, serviceProvider)
        {
        }
    
        public virtual global::Lanlavik.GI.External.Streaming.ResponseGIBaseExterne ImporterFichierPIC(global::Lanlavik.GI.External.Streaming.StreamParametersGIExterne streamFichierPic)
        {
            this.BeforeCall("ImporterFichierPIC");
            try
            {
                int errorCount = 0;
                while (true)
                {
                    try
                    {
                        // Passes the same streamFichierPic instance on each attempt; the inner
                        // interface's reply is returned as is.
                        return this.InnerInterface.ImporterFichierPIC(streamFichierPic);
                    }
                    catch (global::System.Exception ex)
                    {
                        // With errorCount at 0 on the first failure, a true result makes the next
                        // failure report 1. A false result ends the loop with the original
                        // exception.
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
                this.AfterCall("ImporterFichierPIC");
            }
        }
        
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
                        // Same forwarding and retry path as ImporterFichierPIC, with a separate
                        // error count.
                        return this.InnerInterface.ImporterFichierGVU(streamFichierGvu);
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
                // Pairs with the BeforeCall above, using the same operation name.
                this.AfterCall("ImporterFichierGVU");
            }
        }
    }
}
