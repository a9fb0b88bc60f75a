/*
 * Proxy that implements IEcriModuleService without a typed inner interface; each call goes through
 * the CallMethod of SingleChannelProxyBase. Each method wraps its arguments in
 * SingleChannelCallParameter objects that pair a value with its declared type. It then names the
 * target by contract type plus method-name string and casts the untyped return value back to the
 * expected BusinessResult. The same BeforeCall, OnExceptionCall retry loop and AfterCall
 * bracketing as the adapters surrounds every call.
 */
namespace Lanlavik.Compta.ComptaGenerale.Emprunt {
    
    
    public class IEcriModuleService_Proxy : Lanlavik.ServiceModel.Runtime.Proxies.SingleChannelProxyBase, IEcriModuleService, Lanlavik.ServiceModel.IServiceBase {
        
        /// <summary>
        /// The caller, service provider and client context go to the base; the order differs from
        /// ServiceProxyBase, with the context last here.
        /// </summary>
        public IEcriModuleService_Proxy(Lanlavik.ServiceModel.SingleChannelCaller caller, Lanlavik.ServiceModel.ServiceProvider serviceProvider, Lanlavik.ServiceModel.ClientContextBase clientContext) : 
                base(caller, serviceProvider, clientContext) {
        }
        
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<InfoEcritureModule>> ChargerListeInfoEcritureModule(System.Guid dossierId, System.Guid exerciceId, Lanlavik.Compta.ComptaGenerale.Common.EnumModuleCompta moduleCompta) {
            this.BeforeCall("ChargerListeInfoEcritureModule");
            int retryCount = 0;
            Lanlavik.Data.BusinessResult<System.Collections.Generic.List<InfoEcritureModule>> result;
            try {
                // Parameter objects are created inside the loop, so each retry builds fresh ones
                // from the same argument values.
                for (; true; retryCount = (retryCount + 1)) {
                    try {
                        // The type is given explicitly rather than read from the value, which
                        // keeps it known even when a reference argument is null.
                        Lanlavik.ServiceModel.SingleChannelCallParameter parameterDossierId = new Lanlavik.ServiceModel.SingleChannelCallParameter(dossierId, typeof(System.Guid));
                        Lanlavik.ServiceModel.SingleChannelCallParameter parameterExerciceId = new Lanlavik.ServiceModel.SingleChannelCallParameter(exerciceId, typeof(System.Guid));
                        Lanlavik.ServiceModel.SingleChannelCallParameter parameterModuleCompta = new Lanlavik.ServiceModel.SingleChannelCallParameter(moduleCompta, typeof(Lanlavik.Compta.ComptaGenerale.Common.EnumModuleCompta));
                        // The method is found only by this string and typeof(IEcriModuleService),
                        // so the compiler does not check that it matches an interface member. The
                        // cast sits inside the inner try, so an InvalidCastException from an
                        // unexpected return type also goes through OnExceptionCall; a null return
                        // casts without error.
                        result = ((Lanlavik.Data.BusinessResult<System.Collections.Generic.List<InfoEcritureModule>>)(this.CallMethod(typeof(IEcriModuleService), "ChargerListeInfoEcritureModule", parameterDossierId, parameterExerciceId, parameterModuleCompta)));
                        break;
                    }
                    catch (System.Exception exception) {
                        // OnExceptionCall gets the attempt index: 0 after the first failure, 1
                        // after the second, and so on.
                        if ((this.OnExceptionCall(exception, retryCount) == true)) {
                            continue;
                        }
                        // The exception is rethrown with its original stack trace when no retry is
                        // wanted.
                        throw;
                    }
                }
                return result;
            }
            finally {
                // AfterCall runs once whether the call returned or threw, but not if BeforeCall
                // itself failed.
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
                        Lanlavik.ServiceModel.SingleChannelCallParameter parameterDossierId = new Lanlavik.ServiceModel.SingleChannelCallParameter(dossierId, typeof(System.Guid));
                        Lanlavik.ServiceModel.SingleChannelCallParameter parameterExerciceId = new Lanlavik.ServiceModel.SingleChannelCallParameter(exerciceId, typeof(System.Guid));
                        Lanlavik.ServiceModel.SingleChannelCallParameter parameterModuleCompta = new Lanlavik.ServiceModel.SingleChannelCallParameter(moduleCompta, typeof(Lanlavik.Compta.ComptaGenerale.Common.EnumModuleCompta));
                        // The enum is boxed with its own enum type as the declared type, not its
                        // underlying integer type.
                        Lanlavik.ServiceModel.SingleChannelCallParameter parameterEmetteur = new Lanlavik.ServiceModel.SingleChannelCallParameter(emetteur, typeof(EnumEmetteurTransf));
                        // The parameters are passed in the interface's order: dossierId,
                        // exerciceId, moduleCompta, emetteur; changing this order changes which
                        // value fills which slot.
                        result = ((Lanlavik.Data.BusinessResult<InfoEcritureModule>)(this.CallMethod(typeof(IEcriModuleService), "ChargerInfoEcriModule", parameterDossierId, parameterExerciceId, parameterModuleCompta, parameterEmetteur)));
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
                        // A null infoEcriModule is still sent, described as InfoEcritureModule by
                        // the explicit type.
                        Lanlavik.ServiceModel.SingleChannelCallParameter parameterinfoEcriModule = new Lanlavik.ServiceModel.SingleChannelCallParameter(infoEcriModule, typeof(InfoEcritureModule));
                        // The non-generic BusinessResult cast here must match the interface's
                        // return type for this method.
                        result = ((Lanlavik.Data.BusinessResult)(this.CallMethod(typeof(IEcriModuleService), "EnregistrerInfoEcriModule", parameterinfoEcriModule)));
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
                        // The declared type is the closed generic List<InfoEcritureModule>, so the
                        // list travels as one parameter rather than one per element.
                        Lanlavik.ServiceModel.SingleChannelCallParameter parameterlisteInfoEcritures = new Lanlavik.ServiceModel.SingleChannelCallParameter(listeInfoEcritures, typeof(System.Collections.Generic.List<InfoEcritureModule>));
                        // Each retry sends the whole list again through CallMethod.
                        result = ((Lanlavik.Data.BusinessResult)(this.CallMethod(typeof(IEcriModuleService), "EnregistrerListeInfoEcriModule", parameterlisteInfoEcritures)));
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
