/*
 * Service-side stub that mirrors the WCF client adapter: it implements
 * ITiersExportServiceDynamic_ForWCF and forwards each call to an InnerInterface of type
 * ITiersExportService exposed by StandardServiceStubBase. Arguments and results pass through
 * untouched. BeforeCall and AfterCall bracket each call, and after each failure OnExceptionCall
 * decides whether the inner call is repeated.
 */
namespace Lanlavik.CFGIP.General.Tiers {
    
    
    public class TiersExportService_Adapter : Lanlavik.ServiceModel.Runtime.Proxies.StandardServiceStubBase<ITiersExportService>, ITiersExportServiceDynamic_ForWCF {

        public virtual Lanlavik.Data.BusinessResult<TiersExport> LireTiersExport(System.Guid tiersId, Lanlavik.Data.ConnectBase connexion) {
            this.BeforeCall("LireTiersExport");
            int retryCount = 0;
            try {
                while (true) {
                    try {
                        // Returns the inner result directly; a retry calls the inner service again
                        // with the same arguments.
                        return base.InnerInterface.LireTiersExport(tiersId, connexion);
                    }
                    catch (System.Exception e) {
                        if (OnExceptionCall(e, retryCount)) {
                            retryCount = (retryCount + 1);
                            continue;
                        }
                        // Rethrows the original exception unchanged once OnExceptionCall answers
                        // false.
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
                        // A retry sends the same tiersExport and connexion to the inner service
                        // again.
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
                this.AfterCall("SupprimerTiersExport");
           }
        }
        
        /// <summary>
        /// Sets nothing here; the inner service is whatever the base class exposes as
        /// InnerInterface.
        /// </summary>
        public TiersExportService_Adapter() {
        }
    }
}
