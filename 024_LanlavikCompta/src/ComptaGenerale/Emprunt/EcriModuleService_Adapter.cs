/*
 * Reverse of EcriModuleServiceDynamic_ForWCF_Adapter: it exposes the
 * IEcriModuleServiceDynamic_ForWCF contract and forwards each call to the IEcriModuleService held
 * by StandardServiceStubBase. The method signatures are identical, so arguments and results pass
 * through untouched. Each call uses the same BeforeCall, retry loop through OnExceptionCall and
 * AfterCall-in-finally shape.
 */
namespace Lanlavik.Compta.ComptaGenerale.Emprunt {
    
    
    /// <summary>
    /// It declares no constructor or fields; the inner IEcriModuleService comes entirely from the
    /// base class.
    /// </summary>
    public class EcriModuleService_Adapter : Lanlavik.ServiceModel.Runtime.Proxies.StandardServiceStubBase<IEcriModuleService>, IEcriModuleServiceDynamic_ForWCF {
        
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<InfoEcritureModule>> ChargerListeInfoEcritureModule(System.Guid dossierId, System.Guid exerciceId, Lanlavik.Compta.ComptaGenerale.Common.EnumModuleCompta moduleCompta) {
            // AfterCall is in the finally block but BeforeCall is not, so a failure inside
            // BeforeCall skips AfterCall.
            this.BeforeCall("ChargerListeInfoEcritureModule");
            int retryCount = 0;
            Lanlavik.Data.BusinessResult<System.Collections.Generic.List<InfoEcritureModule>> result;
            try {
                // Here the loop wraps the inner IEcriModuleService call, so OnExceptionCall
                // receives whatever exception that implementation raises. retryCount is 0 on the
                // first failure and rises by one per retry.
                for (; true; retryCount = (retryCount + 1)) {
                    try {
                        result = base.InnerInterface.ChargerListeInfoEcritureModule(dossierId, exerciceId, moduleCompta);
                        break;
                    }
                    catch (System.Exception exception) {
                        if ((this.OnExceptionCall(exception, retryCount) == true)) {
                            continue;
                        }
                        // When OnExceptionCall returns false, the exception propagates unchanged
                        // to whoever invoked the stub.
                        throw;
                    }
                }
                // This is reached only after the break, so result always holds the inner call's
                // return value, which may be null.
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
        
        public virtual Lanlavik.Data.BusinessResult EnregistrerInfoEcriModule(InfoEcritureModule infoEcriModule) {
            this.BeforeCall("EnregistrerInfoEcriModule");
            int retryCount = 0;
            Lanlavik.Data.BusinessResult result;
            try {
                for (; true; retryCount = (retryCount + 1)) {
                    try {
                        // Retrying a save repeats it with the same object, so a partly applied
                        // first attempt is not rolled back here.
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
        
        public virtual Lanlavik.Data.BusinessResult EnregistrerListeInfoEcriModule(System.Collections.Generic.List<InfoEcritureModule> listeInfoEcritures) {
            this.BeforeCall("EnregistrerListeInfoEcriModule");
            int retryCount = 0;
            Lanlavik.Data.BusinessResult result;
            try {
                for (; true; retryCount = (retryCount + 1)) {
                    try {
                        // The list is handed over as a single reference, and any null or empty
                        // list reaches the inner service as is.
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
                // This runs once per public call, after the final success or the final rethrow.
                this.AfterCall("EnregistrerListeInfoEcriModule");
            }
        }
    }
}
