/*
 * Client-facing adapter that exposes ITiersExportService and forwards each call to InnerInterface,
 * typed as ITiersExportServiceDynamic_ForWCF. The base class builds that inner interface from an
 * endpoint configuration name and a WCF configuration file. Each of the three methods passes its
 * arguments through unchanged and returns the inner result as is. Each call sits in the same frame
 * as the channel proxies: BeforeCall, retries decided by OnExceptionCall, then AfterCall.
 */
namespace Lanlavik.CFGIP.General.Tiers {
    
    
    public class TiersExportServiceDynamic_ForWCF_Adapter : Lanlavik.ServiceModel.Runtime.Proxies.ServiceProxyBase<ITiersExportServiceDynamic_ForWCF>, ITiersExportService, Lanlavik.ServiceModel.IServiceBase {
        
        /// <summary>
        /// Both configuration strings go straight to the base constructor; this class checks
        /// neither of them.
        /// </summary>
        public TiersExportServiceDynamic_ForWCF_Adapter(string endpointConfigurationName, string wcfFileConfig, Lanlavik.ServiceModel.ClientContextBase context, Lanlavik.ServiceModel.ServiceProvider serviceProvider) : 
                base(endpointConfigurationName, wcfFileConfig, context, serviceProvider) {
        }
        
        public virtual Lanlavik.Data.BusinessResult<TiersExport> LireTiersExport(System.Guid tiersId, Lanlavik.Data.ConnectBase connexion) {
            this.BeforeCall("LireTiersExport");
            int retryCount = 0;
            try {
                while (true) {
                    try {
                        // On each retry the inner call runs again with the same tiersId and
                        // connexion, and its result is returned without conversion.
                        return base.InnerInterface.LireTiersExport(tiersId, connexion);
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
                this.AfterCall("LireTiersExport");
            }
        }
        
        public virtual Lanlavik.Data.BusinessResult EnregistreTiersExport(TiersExport tiersExport, Lanlavik.Data.ConnectBase connexion) {
            this.BeforeCall("EnregistreTiersExport");
            int retryCount = 0;
            try {
                while (true) {
                    try {
                        // A retry sends the same tiersExport instance again.
                        return base.InnerInterface.EnregistreTiersExport(tiersExport, connexion);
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
                this.AfterCall("EnregistreTiersExport");
            }
        }
        
        public virtual Lanlavik.Data.BusinessResult SupprimerTiersExport(System.Guid tiersId) {
            this.BeforeCall("SupprimerTiersExport");
            int retryCount = 0;
            try {
                while (true) {
                    try {
                        // Only the identifier is forwarded, and a retry repeats the delete request
                        // with it.
                        return base.InnerInterface.SupprimerTiersExport(tiersId);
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
                // AfterCall runs here even after OnExceptionCall has declined and the exception is
                // being rethrown.
                this.AfterCall("SupprimerTiersExport");
            }
        }
    }
}
