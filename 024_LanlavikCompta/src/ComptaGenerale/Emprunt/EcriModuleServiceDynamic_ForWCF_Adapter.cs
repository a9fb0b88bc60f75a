/*
 * Client-side adapter that exposes the IEcriModuleService contract and forwards each call to the
 * IEcriModuleServiceDynamic_ForWCF instance held by its ServiceProxyBase base. Every method has
 * the same shape. BeforeCall is called with the method name, then a loop calls the inner contract
 * with the unchanged arguments. On an exception, OnExceptionCall decides whether to retry, and
 * AfterCall runs in a finally block. The class keeps no fields; the constructor's endpoint,
 * configuration file, context and provider all go to the base.
 */
namespace Lanlavik.Compta.ComptaGenerale.Emprunt {
    
    
    /// <summary>
    /// Callers see IEcriModuleService, while the generic base is typed on the WCF-facing contract,
    /// so base.InnerInterface offers the same four members with identical signatures.
    /// </summary>
    public class EcriModuleServiceDynamic_ForWCF_Adapter : Lanlavik.ServiceModel.Runtime.Proxies.ServiceProxyBase<IEcriModuleServiceDynamic_ForWCF>, IEcriModuleService, Lanlavik.ServiceModel.IServiceBase {
        
        public EcriModuleServiceDynamic_ForWCF_Adapter(string endpointConfigurationName, string wcfFileConfig, Lanlavik.ServiceModel.ClientContextBase context, Lanlavik.ServiceModel.ServiceProvider serviceProvider) : 
                base(endpointConfigurationName, wcfFileConfig, context, serviceProvider) {
        }
        
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<InfoEcritureModule>> ChargerListeInfoEcritureModule(System.Guid dossierId, System.Guid exerciceId, Lanlavik.Compta.ComptaGenerale.Common.EnumModuleCompta moduleCompta) {
            // BeforeCall sits outside the try, so if it throws, AfterCall is never reached. Once
            // inside the try, AfterCall runs exactly once, however many retries happen.
            this.BeforeCall("ChargerListeInfoEcritureModule");
            int retryCount = 0;
            Lanlavik.Data.BusinessResult<System.Collections.Generic.List<InfoEcritureModule>> result;
            try {
                // The increment runs on continue, so OnExceptionCall sees 0 for the first failure
                // and 1 for the second. For example, two failures then a success make three inner
                // calls, and retryCount ends at 2.
                for (; true; retryCount = (retryCount + 1)) {
                    try {
                        result = base.InnerInterface.ChargerListeInfoEcritureModule(dossierId, exerciceId, moduleCompta);
                        break;
                    }
                    catch (System.Exception exception) {
                        // The loop ends only on success or when this returns false, so any retry
                        // limit lives in OnExceptionCall.
                        if ((this.OnExceptionCall(exception, retryCount) == true)) {
                            continue;
                        }
                        // A bare throw rethrows the original exception with its stack trace
                        // intact.
                        throw;
                    }
                }
                // The compiler accepts result as assigned because the only non-throwing exit from
                // the loop is the break after the assignment.
                return result;
            }
            finally {
                this.AfterCall("ChargerListeInfoEcritureModule");
            }
        }
        
        public virtual Lanlavik.Data.BusinessResult<InfoEcritureModule> ChargerInfoEcriModule(System.Guid dossierId, System.Guid exerciceId, Lanlavik.Compta.ComptaGenerale.Common.EnumModuleCompta moduleCompta, EnumEmetteurTransf emetteur) {
            this.BeforeCall("ChargerInfoEcriModule");
            int retryCount = 0;
            Lanlavik.Data.BusinessResult<InfoEcritureModule> result;
            try {
                for (; true; retryCount = (retryCount + 1)) {
                    try {
                        result = base.InnerInterface.ChargerInfoEcriModule(dossierId, exerciceId, moduleCompta, emetteur);
                        break;
                    }
                    catch (System.Exception exception) {
                        if ((this.OnExceptionCall(exception, retryCount) == true)) {
                            continue;
                        }
                        throw;
                    }
                }
                return result;
            }
            finally {
                this.AfterCall("ChargerInfoEcriModule");
            }
        }
        
        /// <summary>
        /// A retry calls the inner save again with the same object reference, after a failure whose
        /// effect on the other side this method cannot see.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult EnregistrerInfoEcriModule(InfoEcritureModule infoEcriModule) {
            this.BeforeCall("EnregistrerInfoEcriModule");
            int retryCount = 0;
            Lanlavik.Data.BusinessResult result;
            try {
                for (; true; retryCount = (retryCount + 1)) {
                    try {
                        result = base.InnerInterface.EnregistrerInfoEcriModule(infoEcriModule);
                        break;
                    }
                    catch (System.Exception exception) {
                        if ((this.OnExceptionCall(exception, retryCount) == true)) {
                            continue;
                        }
                        throw;
                    }
                }
                return result;
            }
            finally {
                this.AfterCall("EnregistrerInfoEcriModule");
            }
        }
        
        /// <summary>
        /// The whole list goes as one argument in a single inner call per attempt; a null or empty
        /// list is forwarded without checks.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult EnregistrerListeInfoEcriModule(System.Collections.Generic.List<InfoEcritureModule> listeInfoEcritures) {
            this.BeforeCall("EnregistrerListeInfoEcriModule");
            int retryCount = 0;
            Lanlavik.Data.BusinessResult result;
            try {
                for (; true; retryCount = (retryCount + 1)) {
                    try {
                        result = base.InnerInterface.EnregistrerListeInfoEcriModule(listeInfoEcritures);
                        break;
                    }
                    catch (System.Exception exception) {
                        if ((this.OnExceptionCall(exception, retryCount) == true)) {
                            continue;
                        }
                        throw;
                    }
                }
                return result;
            }
            finally {
                this.AfterCall("EnregistrerListeInfoEcriModule");
            }
        }
    }
}
