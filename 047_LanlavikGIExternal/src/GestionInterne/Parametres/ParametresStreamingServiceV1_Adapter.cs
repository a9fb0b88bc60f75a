/*
 * Server-side adapter that exposes an IParametresStreamingServiceV1 implementation through the
 * IParametresStreamingServiceV1Dynamic_ForWCF contract. Both import methods forward their stream
 * parameter to the implementation wrapped by StandardServiceStubBase. Each wraps the call in
 * BeforeCall, a loop that retries while OnExceptionCall returns true, and AfterCall in a finally
 * block.
 */
namespace Lanlavik.GI.External.GestionInterne.Parametres
{
    /// <summary>
    /// The class which implements Adapter code of the service v1
    /// </summary>
    public class ParametresStreamingServiceV1_Adapter : global::Lanlavik.ServiceModel.Runtime.Proxies.StandardServiceStubBase<global::Lanlavik.GI.External.GestionInterne.Parametres.IParametresStreamingServiceV1>, global::Lanlavik.GI.External.GestionInterne.Parametres.IParametresStreamingServiceV1Dynamic_ForWCF
    {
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
                        // Calls the wrapped implementation directly. Its result or exception is
                        // what the loop returns or examines.
                        return base.InnerInterface.ImporterFichierPIC(streamFichierPic);
                    }
                    catch (global::System.Exception ex)
                    {
                        // The count starts at zero on each call. It rises only when
                        // OnExceptionCall accepts a retry, so a false on the first failure
                        // rethrows at once.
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
                        // Mirrors ImporterFichierPIC for the GVU import, forwarding the same
                        // argument instance on every attempt.
                        return base.InnerInterface.ImporterFichierGVU(streamFichierGvu);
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
                // Reached once per call, after success or after the rethrow above.
                this.AfterCall("ImporterFichierGVU");
            }
        }
    }
}
