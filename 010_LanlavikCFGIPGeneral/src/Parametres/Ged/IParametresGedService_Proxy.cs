/*
 * Client-side proxy for the GED settings service: each interface call becomes one generic
 * CallMethod request on a single channel. Each method wraps its arguments in
 * SingleChannelCallParameter objects tagged with their declared type. It names the target by the
 * IParametresGedService type and the method name string, then casts the returned object back.
 * Every call is bracketed by BeforeCall and AfterCall. A failed attempt goes to OnExceptionCall
 * with the number of retries so far; true repeats the attempt and false rethrows the original
 * exception.
 */
namespace Lanlavik.CFGIP.General.Parametres.Ged {
    
    
    public partial class IParametresGedService_Proxy : Lanlavik.ServiceModel.Runtime.Proxies.SingleChannelProxyBase, IParametresGedService {
        
        
        public IParametresGedService_Proxy(Lanlavik.ServiceModel.SingleChannelCaller caller, Lanlavik.ServiceModel.ServiceProvider serviceProvider, Lanlavik.ServiceModel.ClientContextBase clientContext) : 
                base(caller, serviceProvider, clientContext) {
        }
        
        /// <summary>
        /// The settings come back as the return value, and the business status comes through an Out
        /// parameter slot. The loop ends only by the return or a rethrow, so how many attempts are
        /// made is decided by OnExceptionCall alone.
        /// </summary>
        public virtual Lanlavik.CFGIP.General.Parametres.Ged.ParametrageGed LireParametrageGed(out Lanlavik.Data.BusinessResult businessResult) {
            int internalRetryCount = 0;
            this.BeforeCall("LireParametrageGed");
            try {
                for (; ; ) {
                    try {
                        // The out variable has to be assigned before it can be passed into the
                        // parameter below, and resetting it here also drops any value left by a
                        // failed earlier attempt.
                        businessResult = null;
                        Lanlavik.ServiceModel.SingleChannelCallParameter internalConverterCallTempVar_2 = new Lanlavik.ServiceModel.SingleChannelCallParameter(businessResult, typeof(Lanlavik.Data.BusinessResult), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.Out);
                        object internalCallResultTempVar_1 = base.CallMethod(typeof(Lanlavik.CFGIP.General.Parametres.Ged.IParametresGedService), "LireParametrageGed", internalConverterCallTempVar_2);
                        // The Out slot's Value is read only after CallMethod has returned without
                        // throwing.
                        businessResult = ((Lanlavik.Data.BusinessResult)(internalConverterCallTempVar_2.Value));
                        // This cast sits inside the try, so a result of another type raises
                        // InvalidCastException, which goes through OnExceptionCall like any other
                        // failure.
                        return ((Lanlavik.CFGIP.General.Parametres.Ged.ParametrageGed)(internalCallResultTempVar_1));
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
                // Runs once per public call, after the last attempt, whether that attempt returned
                // or threw. BeforeCall is outside the try, so if BeforeCall throws, this does not
                // run.
                this.AfterCall("LireParametrageGed");
            }
        }
        
        /// <summary>
        /// Same frame with an In parameter placed ahead of the Out slot, in the same order as the
        /// method's own parameters; nothing is returned beyond businessResult.
        /// </summary>
        public virtual void EnregistreParametrageGed(Lanlavik.CFGIP.General.Parametres.Ged.ParametrageGed parametrageGed, out Lanlavik.Data.BusinessResult businessResult) {
            int internalRetryCount = 0;
            this.BeforeCall("EnregistreParametrageGed");
            try {
                for (; ; ) {
                    try {
                        businessResult = null;
                        Lanlavik.ServiceModel.SingleChannelCallParameter internalConverterCallTempVar_2 = new Lanlavik.ServiceModel.SingleChannelCallParameter(parametrageGed, typeof(Lanlavik.CFGIP.General.Parametres.Ged.ParametrageGed));
                        Lanlavik.ServiceModel.SingleChannelCallParameter internalConverterCallTempVar_5 = new Lanlavik.ServiceModel.SingleChannelCallParameter(businessResult, typeof(Lanlavik.Data.BusinessResult), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.Out);
                        base.CallMethod(typeof(Lanlavik.CFGIP.General.Parametres.Ged.IParametresGedService), "EnregistreParametrageGed", internalConverterCallTempVar_2, internalConverterCallTempVar_5);
                        businessResult = ((Lanlavik.Data.BusinessResult)(internalConverterCallTempVar_5.Value));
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
                this.AfterCall("EnregistreParametrageGed");
            }
        }
    }
}
