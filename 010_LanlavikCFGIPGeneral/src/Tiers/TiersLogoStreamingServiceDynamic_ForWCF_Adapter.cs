/*
 * Client-facing adapter that exposes ITiersLogoStreamingService over an inner
 * ITiersLogoStreamingServiceDynamic_ForWCF. The base class builds that inner interface from an
 * endpoint configuration name and a WCF configuration file. Both operations forward the request
 * object unchanged and return the inner result. BeforeCall runs before the first attempt,
 * OnExceptionCall decides on retries, and AfterCall runs in a finally.
 */
namespace Lanlavik.CFGIP.General.Tiers {
    using System;
    
    
    public class TiersLogoStreamingServiceDynamic_ForWCF_Adapter : Lanlavik.ServiceModel.Runtime.Proxies.ServiceProxyBase<ITiersLogoStreamingServiceDynamic_ForWCF>, ITiersLogoStreamingService, Lanlavik.ServiceModel.IServiceBase {
        
        public TiersLogoStreamingServiceDynamic_ForWCF_Adapter(string endpointConfigurationName, string wcfFileConfig, Lanlavik.ServiceModel.ClientContextBase context, Lanlavik.ServiceModel.ServiceProvider serviceProvider) : 
                base(endpointConfigurationName, wcfFileConfig, context, serviceProvider) {
        }
        
        public virtual Lanlavik.CFGIP.Common.StreamingSQL.ResponseSendFileStream EnregistreLogoTiers(ParametreEnregistreLogoTierStreaming parametre) {
            this.BeforeCall("EnregistreLogoTiers");
            int retryCount = 0;
            try {
                while (true) {
                    try {
                        // On a retry the same parametre object is passed again; nothing here
                        // resets it between attempts.
                        return base.InnerInterface.EnregistreLogoTiers(parametre);
                    }
                    catch (System.Exception e) {
                        if (OnExceptionCall(e, retryCount)) {
                            retryCount = (retryCount + 1);
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally {
                this.AfterCall("EnregistreLogoTiers");
            }
        }
        
        public virtual LogosTiersStreaming LireLogosTiers(ParametreLireLogosTiersStreaming parametre) {
            this.BeforeCall("LireLogosTiers");
            int retryCount = 0;
            try {
                while (true) {
                    try {
                        // The result is returned without a cast, since the inner interface already
                        // declares LogosTiersStreaming.
                        return base.InnerInterface.LireLogosTiers(parametre);
                    }
                    catch (System.Exception e) {
                        if (OnExceptionCall(e, retryCount)) {
                            retryCount = (retryCount + 1);
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally {
                this.AfterCall("LireLogosTiers");
            }
        }
    }
}
