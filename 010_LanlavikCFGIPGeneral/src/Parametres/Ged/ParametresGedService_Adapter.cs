/*
 * Stub adapter that runs the opposite way to the WCF client adapter. It exposes
 * IParametresGedServiceDynamic_ForWCF and forwards each call to the IParametresGedService held as
 * InnerInterface by its base class. Arguments, out values and results pass through untouched. Each
 * forwarded call gets only the BeforeCall/AfterCall bracket and the OnExceptionCall retry loop.
 */
namespace Lanlavik.CFGIP.General.Parametres.Ged {
    
    
    public partial class ParametresGedService_Adapter : Lanlavik.ServiceModel.Runtime.Proxies.StandardServiceStubBase<IParametresGedService>, IParametresGedServiceDynamic_ForWCF {
        
        
        /// <summary>
        /// The result of the wrapped service is returned as is, with no copy or check.
        /// </summary>
        public virtual Lanlavik.CFGIP.General.Parametres.Ged.ParametrageGed LireParametrageGed(out Lanlavik.Data.BusinessResult businessResult) {
            int internalRetryCount = 0;
            this.BeforeCall("LireParametrageGed");
            try {
                for (; ; ) {
                    try {
                        return base.InnerInterface.LireParametrageGed(out businessResult);
                    }
                    catch (System.Exception internalExceptionCall) {
                        // A true answer repeats the forwarded call with the same arguments. False
                        // reaches the bare throw, which keeps the original stack trace.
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
                this.AfterCall("LireParametrageGed");
            }
        }
        
        public virtual void EnregistreParametrageGed(Lanlavik.CFGIP.General.Parametres.Ged.ParametrageGed parametrageGed, out Lanlavik.Data.BusinessResult businessResult) {
            int internalRetryCount = 0;
            this.BeforeCall("EnregistreParametrageGed");
            try {
                for (; ; ) {
                    try {
                        // Returns after the first attempt that does not throw, and businessResult
                        // then holds what the wrapped service set.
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
                // Runs after success and after a rethrow alike, with the same name string as
                // BeforeCall.
                this.AfterCall("EnregistreParametrageGed");
            }
        }
    }
}
