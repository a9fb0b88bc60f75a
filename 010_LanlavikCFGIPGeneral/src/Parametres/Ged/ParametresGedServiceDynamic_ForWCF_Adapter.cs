/*
 * Client adapter that exposes IParametresGedService and forwards each call unchanged to the base
 * class's InnerInterface, which is typed as IParametresGedServiceDynamic_ForWCF. Every method uses
 * the same frame: BeforeCall, then a loop of attempts that repeats while OnExceptionCall asks for
 * a retry, then AfterCall in a finally block.
 */
namespace Lanlavik.CFGIP.General.Parametres.Ged {
    
    
    public partial class ParametresGedServiceDynamic_ForWCF_Adapter : Lanlavik.ServiceModel.Runtime.Proxies.ServiceProxyBase<IParametresGedServiceDynamic_ForWCF>, IParametresGedService {
        
        
        /// <summary>
        /// The endpoint configuration name, WCF configuration file, context and service provider
        /// are passed straight to the base constructor; this class keeps none of them.
        /// </summary>
        public ParametresGedServiceDynamic_ForWCF_Adapter(string endpointConfigurationName, string wcfFileConfig, Lanlavik.ServiceModel.ClientContextBase context, Lanlavik.ServiceModel.ServiceProvider serviceProvider) : 
                base(endpointConfigurationName, wcfFileConfig, context, serviceProvider) {
        }
        
        public virtual Lanlavik.CFGIP.General.Parametres.Ged.ParametrageGed LireParametrageGed(out Lanlavik.Data.BusinessResult businessResult) {
            int internalRetryCount = 0;
            this.BeforeCall("LireParametrageGed");
            try {
                for (; ; ) {
                    try {
                        // The inner call fills businessResult directly, so a retry overwrites
                        // whatever a failed attempt left there.
                        return base.InnerInterface.LireParametrageGed(out businessResult);
                    }
                    catch (System.Exception internalExceptionCall) {
                        if (this.OnExceptionCall(internalExceptionCall, internalRetryCount)) {
                            // The count given to OnExceptionCall starts at zero for the first
                            // failure and grows by one for each retry granted.
                            internalRetryCount = (internalRetryCount + 1);
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("LireParametrageGed");
            }
        }
        
        /// <summary>
        /// Returns nothing itself; the caller reads only businessResult, as set by the last
        /// successful inner call.
        /// </summary>
        public virtual void EnregistreParametrageGed(Lanlavik.CFGIP.General.Parametres.Ged.ParametrageGed parametrageGed, out Lanlavik.Data.BusinessResult businessResult) {
            int internalRetryCount = 0;
            this.BeforeCall("EnregistreParametrageGed");
            try {
                for (; ; ) {
                    try {
                        base.InnerInterface.EnregistreParametrageGed(parametrageGed, out businessResult);
                        return;
                    }
                    catch (System.Exception internalExceptionCall) {
                        if (this.OnExceptionCall(internalExceptionCall, internalRetryCount)) {
                            internalRetryCount = (internalRetryCount + 1);
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                // Paired with the BeforeCall above and reached once, however many attempts were
                // made.
                this.AfterCall("EnregistreParametrageGed");
            }
        }
    }
}
