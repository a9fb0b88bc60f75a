/*
 * Forwards the argument-free operation PublierNouvelleCleSSO, which returns a BusinessResult,
 * through three wrappers. DomaineServiceDynamic_ForWCF_Adapter exposes IDomaineService over a base
 * typed on IDomaineServiceDynamic_ForWCF, and DomaineService_Adapter does the reverse.
 * IDomaineService_Proxy sends the call by name through CallMethod. Each wraps the call in
 * BeforeCall and AfterCall, with a retry loop that OnExceptionCall controls.
 */
namespace Lanlavik.Compta.ComptaGenerale.Echanges.MideVo.InvoiceSync.Publication {
    
    
    /// <summary>
    /// Classe DomaineServiceDynamic_ForWCF_Proxy
    /// </summary>
    public class DomaineServiceDynamic_ForWCF_Adapter : Lanlavik.ServiceModel.Runtime.Proxies.ServiceProxyBase<Lanlavik.Compta.ComptaGenerale.Echanges.MideVo.InvoiceSync.Publication.IDomaineServiceDynamic_ForWCF>, Lanlavik.Compta.ComptaGenerale.Echanges.MideVo.InvoiceSync.Publication.IDomaineService {
        
        /// <summary>
        /// All four arguments go unchanged to ServiceProxyBase, and the class adds no state.
        /// </summary>
        public DomaineServiceDynamic_ForWCF_Adapter(string endpointConfigurationName, string wcfFileConfig, Lanlavik.ServiceModel.ClientContextBase context, Lanlavik.ServiceModel.ServiceProvider serviceProvider) : 
                base(endpointConfigurationName, wcfFileConfig, context, serviceProvider) {
        }
        
        /// <summary>
        /// The call takes no arguments, so every retry repeats an identical call.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult PublierNouvelleCleSSO() {
            this.BeforeCall("PublierNouvelleCleSSO");
            try {
                int compteur = 0;
                for (;;) {
                    try {
                        return this.InnerInterface.PublierNouvelleCleSSO();
                    }
                    catch (System.Exception exception) {
                        // A true return from OnExceptionCall means another attempt; otherwise the
                        // exception is rethrown unchanged.
                        if (this.OnExceptionCall(exception, compteur)) {
                            compteur = (compteur + 1);
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally {
                // Runs once after the last attempt, whether it returned or threw.
                this.AfterCall("PublierNouvelleCleSSO");
            }
        }
    }
    
    /// <summary>
    /// Classe DomaineService_Proxy
    /// </summary>
    public class DomaineService_Adapter : Lanlavik.ServiceModel.Runtime.Proxies.StandardServiceStubBase<Lanlavik.Compta.ComptaGenerale.Echanges.MideVo.InvoiceSync.Publication.IDomaineService>, Lanlavik.Compta.ComptaGenerale.Echanges.MideVo.InvoiceSync.Publication.IDomaineServiceDynamic_ForWCF {
        
        /// <summary>
        /// Forwards from the Dynamic_ForWCF side to InnerInterface on a base typed on
        /// IDomaineService, returning its result as is.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult PublierNouvelleCleSSO() {
            this.BeforeCall("PublierNouvelleCleSSO");
            try {
                int compteur = 0;
                for (;;) {
                    try {
                        return this.InnerInterface.PublierNouvelleCleSSO();
                    }
                    catch (System.Exception exception) {
                        if (this.OnExceptionCall(exception, compteur)) {
                            compteur = (compteur + 1);
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally {
                this.AfterCall("PublierNouvelleCleSSO");
            }
        }
    }
    
    /// <summary>
    /// Classe IDomaineService_Proxy
    /// </summary>
    public class IDomaineService_Proxy : Lanlavik.ServiceModel.Runtime.Proxies.SingleChannelProxyBase, Lanlavik.Compta.ComptaGenerale.Echanges.MideVo.InvoiceSync.Publication.IDomaineService {
        
        public IDomaineService_Proxy(Lanlavik.ServiceModel.SingleChannelCaller caller, Lanlavik.ServiceModel.ServiceProvider serviceProvider, Lanlavik.ServiceModel.ClientContextBase clientContext) : 
                base(caller, serviceProvider, clientContext) {
        }
        
        /// <summary>
        /// Sends operation PublierNouvelleCleSSO of IDomaineService and casts the returned object
        /// to BusinessResult.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult PublierNouvelleCleSSO() {
            this.BeforeCall("PublierNouvelleCleSSO");
            try {
                int compteur = 0;
                for (;;) {
                    try {
                        // There are no arguments, so the parameter array is empty but not null.
                        // The cast sits inside the try, so a wrong result type is treated as a
                        // failed attempt.
                        return ((Lanlavik.Data.BusinessResult)(this.CallMethod(typeof(Lanlavik.Compta.ComptaGenerale.Echanges.MideVo.InvoiceSync.Publication.IDomaineService), "PublierNouvelleCleSSO", new Lanlavik.ServiceModel.SingleChannelCallParameter[0])));
                    }
                    catch (System.Exception exception) {
                        if (this.OnExceptionCall(exception, compteur)) {
                            compteur = (compteur + 1);
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally {
                // Pairs with the BeforeCall above, once per call regardless of retries.
                this.AfterCall("PublierNouvelleCleSSO");
            }
        }
    }
}
