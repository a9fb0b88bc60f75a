/*
 * Service-side stub that implements ITiersLogoStreamingServiceDynamic_ForWCF by forwarding to an
 * ITiersLogoStreamingService held by StandardServiceStubBase, the reverse of the WCF client
 * adapter for the same service. Each operation hands the request object through unchanged inside
 * the shared frame: BeforeCall, then a loop with no limit whose retries OnExceptionCall decides,
 * then AfterCall in a finally.
 */
namespace Lanlavik.CFGIP.General.Tiers {
    using System;
    
    
    public class TiersLogoStreamingService_Adapter : Lanlavik.ServiceModel.Runtime.Proxies.StandardServiceStubBase<ITiersLogoStreamingService>, ITiersLogoStreamingServiceDynamic_ForWCF
    {
        
        public virtual Lanlavik.CFGIP.Common.StreamingSQL.ResponseSendFileStream EnregistreLogoTiers(ParametreEnregistreLogoTierStreaming parametre)
        {
            this.BeforeCall("EnregistreLogoTiers");
            int retryCount = 0;
            try
            {
                while (true)
                {
                    try
                    {
                        // A retry repeats the inner call with the same parametre instance.
                        return base.InnerInterface.EnregistreLogoTiers(parametre);
                    }
                    catch (System.Exception e)
                    {
                        if (OnExceptionCall(e, retryCount))
                        {
                            // The count grows only when another attempt is granted, so
                            // OnExceptionCall sees 0 on the first failure and 1 on the second.
                            retryCount = retryCount + 1;
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("EnregistreLogoTiers");
            }
        }
        
        public virtual LogosTiersStreaming LireLogosTiers(ParametreLireLogosTiersStreaming parametre)
        {
            this.BeforeCall("LireLogosTiers");
            int retryCount = 0;
            try
            {
                while (true)
                {
                    try
                    {
                        return base.InnerInterface.LireLogosTiers(parametre);
                    }
                    catch (System.Exception e)
                    {
                        if (OnExceptionCall(e, retryCount))
                        {
                            retryCount = retryCount + 1;
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("LireLogosTiers");
            }
        }
        
        /// <summary>
        /// Sets no state; the inner service comes from the base class.
        /// </summary>
        public TiersLogoStreamingService_Adapter()
        {
        }
    }
}
