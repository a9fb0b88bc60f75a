/*
 * Exposes the context-loading service through a proxy whose inner channel is supplied by
 * ServiceProxyBase. Each call is bracketed by BeforeCall and AfterCall, and failures may be
 * retried.
 */
namespace Lanlavik.Compta.Common.GestionContexte {
    
    
    public class DPContexteServiceDynamic_ForWCF_Adapter : Lanlavik.ServiceModel.Runtime.Proxies.ServiceProxyBase<Lanlavik.Compta.Common.GestionContexte.IDPContexteServiceDynamic_ForWCF>, Lanlavik.Compta.Common.GestionContexte.IDPContexteService, Lanlavik.ServiceModel.IServiceBase {
        
        public DPContexteServiceDynamic_ForWCF_Adapter(string endpointConfigurationName, string wcfFileConfig, Lanlavik.ServiceModel.ClientContextBase context, Lanlavik.ServiceModel.ServiceProvider serviceProvider) : 
                base(endpointConfigurationName, wcfFileConfig, context, serviceProvider) {
        }
        
        public virtual Lanlavik.Data.BusinessResult<Lanlavik.Compta.Common.Contexte.DonneeParamCTX> ChargerContexte(System.Guid idDossier, Lanlavik.Compta.Common.DonneeParametrees.ContexteTravailEdition contexte) {
            this.BeforeCall("ChargerContexte");
            int attempts = 0;
            try {
                // The loop has no exit condition, so it ends only by returning a result or
                // rethrowing. attempts starts at 0 and grows by one on each retry.
                for (; true; attempts = (attempts + 1)) {
                    try {
                        return base.InnerInterface.ChargerContexte(idDossier, contexte);
                    }
                    catch (System.Exception exception) {
                        // OnExceptionCall receives the exception and the current count and decides
                        // whether to try again. If it returns false, the bare throw rethrows the
                        // original exception with its stack intact.
                        if (this.OnExceptionCall(exception, attempts)) {
                            continue;
                        }
                        throw ;
                    }
                }
            }
            finally {
                // Runs once per call, after any number of retries, whether the call succeeded or
                // threw.
                this.AfterCall("ChargerContexte");
            }
        }
    }
}
