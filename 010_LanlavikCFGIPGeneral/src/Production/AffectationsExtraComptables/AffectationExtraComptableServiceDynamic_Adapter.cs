/*
 * Wraps the same three operations (Enregistrer, LireAffectationSurAvoirParId,
 * LireAffectationSurEcheanceParId) in three ways, each with one retry pattern.
 * AffectationExtraComptableServiceDynamic_ForWCF_Adapter exposes IAffectationExtraComptableService
 * over an inner IAffectationExtraComptableServiceDynamic_ForWCF, which it gets from an endpoint
 * configuration. AffectationExtraComptableService_Adapter does the reverse, over an inner
 * IAffectationExtraComptableService. IAffectationExtraComptableService_Proxy sends each call
 * through CallMethod by interface type and method name. In every method BeforeCall runs first.
 * OnExceptionCall then decides after each failure whether to try again, given the attempt index,
 * and AfterCall runs in a finally block.
 */
#pragma warning disable 1591

namespace Lanlavik.CFGIP.General.Production.AffectationsExtraComptables {

    /// <summary>
    /// Its hooks are called through base., which reaches the base class's own BeforeCall, AfterCall
    /// and OnExceptionCall even if a class derived from this adapter overrides them.
    /// </summary>
    public class AffectationExtraComptableServiceDynamic_ForWCF_Adapter : Lanlavik.ServiceModel.Runtime.Proxies.ServiceProxyBase<Lanlavik.CFGIP.General.Production.AffectationsExtraComptables.IAffectationExtraComptableServiceDynamic_ForWCF>, Lanlavik.CFGIP.General.Production.AffectationsExtraComptables.IAffectationExtraComptableService, Lanlavik.ServiceModel.IServiceBase {
        
        /// <summary>
        /// Initializes a new instance of the AffectationExtraComptableServiceDynamic_ForWCF_Adapter class with a specific WCF endpoint configuration. 
        /// </summary>
        /// <param name="endpointConfigurationName">The name of the WCF endpoint configuration to use.</param>
        /// <param name="wcfFileConfig">The WCF file configuration. Specify 'null' to use the application configuration.</param>
        /// <param name="context">The Client context to use.</param>
        /// <param name="serviceProvider">The service provider from which the proxy has been resolved.</param>
        public AffectationExtraComptableServiceDynamic_ForWCF_Adapter(string endpointConfigurationName, string wcfFileConfig, Lanlavik.ServiceModel.ClientContextBase context, Lanlavik.ServiceModel.ServiceProvider serviceProvider) : 
                base(endpointConfigurationName, wcfFileConfig, context, serviceProvider) {
        }
        
        /// <summary>
        /// Forwards the affectation unchanged and returns the inner service's BusinessResult.
        /// Nothing is rebuilt between attempts, so every retry sends the same object.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult Enregistrer(Lanlavik.CFGIP.General.Production.AffectationsExtraComptables.AffectationExtraComptable affectation) {
            // This call is outside the try, so an exception from BeforeCall skips AfterCall.
            base.BeforeCall("Enregistrer");
            // Attempt counter: starts at 0 and goes up by one after each failure that
            // OnExceptionCall accepts.
            int i;
            Lanlavik.Data.BusinessResult returnValue;
            try {
                i = 0;
                for (
                ; true; 
                i = (i + 1)) {
                    try {
                        // returnValue is set only here, just before the break. Every other way out
                        // of the loop throws, so returnValue is definitely assigned at the return.
                        returnValue = base.InnerInterface.Enregistrer(affectation);
                        // The following is a fix to avoid the inlining of variables. 
                        #pragma warning disable 162
                        break;
                        #pragma warning restore 162
                    }
                    catch (System.Exception e) {
                        // A true result retries with i + 1. For example, failures at i = 0 and i =
                        // 1 that are both accepted lead to a third attempt with i = 2.
                        if (base.OnExceptionCall(e, i)) {
                            continue;
                        }
                        else {
                            // When OnExceptionCall declines, the bare throw rethrows the caught
                            // exception with its stack trace intact.
                            throw;
                        }
                    }
                }
            }
            finally {
                // Runs exactly once per public call, on success or failure, however many attempts
                // ran.
                base.AfterCall("Enregistrer");
            }
            return returnValue;
        }
        
        /// <summary>
        /// Same pattern for the read that takes operationAvoirId. The Guid is a value type, so
        /// every attempt passes the same value.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<Lanlavik.CFGIP.General.Production.AffectationsExtraComptables.AffectationExtraComptable> LireAffectationSurAvoirParId(System.Guid operationAvoirId) {
            base.BeforeCall("LireAffectationSurAvoirParId");
            int i;
            Lanlavik.Data.BusinessResult<Lanlavik.CFGIP.General.Production.AffectationsExtraComptables.AffectationExtraComptable> returnValue;
            try {
                i = 0;
                for (
                ; true; 
                i = (i + 1)) {
                    try {
                        // The inner result is returned as is, with no check of its content.
                        returnValue = base.InnerInterface.LireAffectationSurAvoirParId(operationAvoirId);
                        // The following is a fix to avoid the inlining of variables. 
                        #pragma warning disable 162
                        break;
                        #pragma warning restore 162
                    }
                    catch (System.Exception e) {
                        // A true result retries with i raised by one. A false result falls through
                        // to the rethrow.
                        if (base.OnExceptionCall(e, i)) {
                            continue;
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                // Paired with the BeforeCall at the top of the method through the same method name
                // string.
                base.AfterCall("LireAffectationSurAvoirParId");
            }
            return returnValue;
        }
        
        /// <summary>
        /// Same pattern again, keyed on affectationId.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<Lanlavik.CFGIP.General.Production.AffectationsExtraComptables.AffectationExtraComptable> LireAffectationSurEcheanceParId(System.Guid affectationId) {
            base.BeforeCall("LireAffectationSurEcheanceParId");
            int i;
            Lanlavik.Data.BusinessResult<Lanlavik.CFGIP.General.Production.AffectationsExtraComptables.AffectationExtraComptable> returnValue;
            try {
                i = 0;
                for (
                ; true; 
                i = (i + 1)) {
                    try {
                        // Only successful path out of the loop.
                        returnValue = base.InnerInterface.LireAffectationSurEcheanceParId(affectationId);
                        // The following is a fix to avoid the inlining of variables. 
                        #pragma warning disable 162
                        break;
                        #pragma warning restore 162
                    }
                    catch (System.Exception e) {
                        // The failure and its zero-based attempt number go to OnExceptionCall,
                        // whose answer alone decides between a retry and a rethrow.
                        if (base.OnExceptionCall(e, i)) {
                            continue;
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                base.AfterCall("LireAffectationSurEcheanceParId");
            }
            // Reached only after a successful inner call.
            return returnValue;
        }
    }
    
    /// <summary>
    /// Represents a service object proxy in order to call a service and automatically handle technical errors. 
    /// </summary>
    public class AffectationExtraComptableService_Adapter : Lanlavik.ServiceModel.Runtime.Proxies.StandardServiceStubBase<Lanlavik.CFGIP.General.Production.AffectationsExtraComptables.IAffectationExtraComptableService>, Lanlavik.CFGIP.General.Production.AffectationsExtraComptables.IAffectationExtraComptableServiceDynamic_ForWCF {
        
        /// <summary>
        /// Same loop as the adapter above, but the hooks are called through this. instead of base..
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult Enregistrer(Lanlavik.CFGIP.General.Production.AffectationsExtraComptables.AffectationExtraComptable affectation) {
            this.BeforeCall("Enregistrer");
            int i;
            Lanlavik.Data.BusinessResult result;
            try {
                i = 0;
                for (
                ; true; 
                i = (i + 1)) {
                    try {
                        // result is set only here before the break, so it is assigned whenever the
                        // method returns normally.
                        result = this.InnerInterface.Enregistrer(affectation);
                        // The following is a fix to avoid the inlining of variables. 
                        #pragma warning disable 162
                        break;
                        #pragma warning restore 162
                    }
                    catch (System.Exception e) {
                        // A true result retries. For example, one accepted failure at i = 0 gives
                        // a second call with i = 1.
                        if (this.OnExceptionCall(e, i)) {
                            continue;
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                // Runs once per public call, whether it succeeded or failed.
                this.AfterCall("Enregistrer");
            }
            return result;
        }
        
        /// <summary>
        /// Forwards operationAvoirId and returns the inner result unchanged.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<Lanlavik.CFGIP.General.Production.AffectationsExtraComptables.AffectationExtraComptable> LireAffectationSurAvoirParId(System.Guid operationAvoirId) {
            this.BeforeCall("LireAffectationSurAvoirParId");
            int i;
            Lanlavik.Data.BusinessResult<Lanlavik.CFGIP.General.Production.AffectationsExtraComptables.AffectationExtraComptable> result;
            try {
                i = 0;
                for (
                ; true; 
                i = (i + 1)) {
                    try {
                        // If this throws, control goes to the catch, and the call is either
                        // repeated or the exception rethrown.
                        result = this.InnerInterface.LireAffectationSurAvoirParId(operationAvoirId);
                        // The following is a fix to avoid the inlining of variables. 
                        #pragma warning disable 162
                        break;
                        #pragma warning restore 162
                    }
                    catch (System.Exception e) {
                        if (this.OnExceptionCall(e, i)) {
                            continue;
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("LireAffectationSurAvoirParId");
            }
            return result;
        }
        
        /// <summary>
        /// Forwards affectationId with the same retry and hook sequence.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<Lanlavik.CFGIP.General.Production.AffectationsExtraComptables.AffectationExtraComptable> LireAffectationSurEcheanceParId(System.Guid affectationId) {
            this.BeforeCall("LireAffectationSurEcheanceParId");
            int i;
            Lanlavik.Data.BusinessResult<Lanlavik.CFGIP.General.Production.AffectationsExtraComptables.AffectationExtraComptable> result;
            try {
                i = 0;
                for (
                ; true; 
                i = (i + 1)) {
                    try {
                        // The only assignment of result and the only normal way out of the loop.
                        result = this.InnerInterface.LireAffectationSurEcheanceParId(affectationId);
                        // The following is a fix to avoid the inlining of variables. 
                        #pragma warning disable 162
                        break;
                        #pragma warning restore 162
                    }
                    catch (System.Exception e) {
                        if (this.OnExceptionCall(e, i)) {
                            continue;
                        }
                        else {
                            // Rethrows the original exception when OnExceptionCall declines to
                            // retry.
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("LireAffectationSurEcheanceParId");
            }
            return result;
        }
    }
    
    /// <summary>
    /// Represents an IAffectationExtraComptableService Proxy. 
    /// </summary>
    public class IAffectationExtraComptableService_Proxy : Lanlavik.ServiceModel.Runtime.Proxies.SingleChannelProxyBase, Lanlavik.CFGIP.General.Production.AffectationsExtraComptables.IAffectationExtraComptableService, Lanlavik.ServiceModel.IServiceBase {
        
        /// <summary>
        /// Initializes a new instance of the IAffectationExtraComptableService_Proxy class without context.
        /// </summary>
        public IAffectationExtraComptableService_Proxy(Lanlavik.ServiceModel.SingleChannelCaller caller, Lanlavik.ServiceModel.ServiceProvider serviceProvider, Lanlavik.ServiceModel.ClientContextBase clientContext) : 
                base(caller, serviceProvider, clientContext) {
        }
        
        /// <summary>
        /// Instead of holding a typed inner interface, it describes each call (interface type,
        /// method name, wrapped arguments) and hands it to CallMethod. The result comes back as
        /// object and is cast.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult Enregistrer(Lanlavik.CFGIP.General.Production.AffectationsExtraComptables.AffectationExtraComptable affectation) {
            // Outside the try, so a failure here skips AfterCall.
            base.BeforeCall("Enregistrer");
            int i;
            Lanlavik.ServiceModel.SingleChannelCallParameter p_affectation;
            Lanlavik.Data.BusinessResult returnValue;
            try {
                i = 0;
                for (
                ; true; 
                i = (i + 1)) {
                    try {
                        // The wrapper is built inside the loop, so each attempt gets a new one.
                        // The declared type is passed apart from the value, and it is the only
                        // type information left when affectation is null.
                        p_affectation = new Lanlavik.ServiceModel.SingleChannelCallParameter(affectation, typeof(Lanlavik.CFGIP.General.Production.AffectationsExtraComptables.AffectationExtraComptable), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // The operation is named only by this string and the interface type, so
                        // the compiler does not check the name against the interface. The cast is
                        // inside the try, so an InvalidCastException caused by a wrong return type
                        // also reaches OnExceptionCall.
                        returnValue = ((Lanlavik.Data.BusinessResult)(this.CallMethod(typeof(Lanlavik.CFGIP.General.Production.AffectationsExtraComptables.IAffectationExtraComptableService), "Enregistrer", p_affectation)));
                        // The following is a fix to avoid the inlining of variables. 
                        #pragma warning disable 162
                        break;
                        #pragma warning restore 162
                    }
                    catch (System.Exception e) {
                        // A true result repeats the wrapping and the call with i raised by one. A
                        // false result rethrows.
                        if (base.OnExceptionCall(e, i)) {
                            continue;
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                // Runs once per public call, whatever number of attempts ran.
                base.AfterCall("Enregistrer");
            }
            return returnValue;
        }
        
        /// <summary>
        /// Sends operationAvoirId as a single Guid argument under the method name
        /// LireAffectationSurAvoirParId.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<Lanlavik.CFGIP.General.Production.AffectationsExtraComptables.AffectationExtraComptable> LireAffectationSurAvoirParId(System.Guid operationAvoirId) {
            base.BeforeCall("LireAffectationSurAvoirParId");
            int i;
            Lanlavik.ServiceModel.SingleChannelCallParameter p_operationAvoirId;
            Lanlavik.Data.BusinessResult<Lanlavik.CFGIP.General.Production.AffectationsExtraComptables.AffectationExtraComptable> returnValue;
            try {
                i = 0;
                for (
                ; true; 
                i = (i + 1)) {
                    try {
                        // The Guid is boxed into the parameter together with typeof(Guid) and no
                        // modifier.
                        p_operationAvoirId = new Lanlavik.ServiceModel.SingleChannelCallParameter(operationAvoirId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // The string must match the interface method name. The result is cast to
                        // the generic BusinessResult type, and a failed cast is handled like any
                        // other failure.
                        returnValue = ((Lanlavik.Data.BusinessResult<Lanlavik.CFGIP.General.Production.AffectationsExtraComptables.AffectationExtraComptable>)(this.CallMethod(typeof(Lanlavik.CFGIP.General.Production.AffectationsExtraComptables.IAffectationExtraComptableService), "LireAffectationSurAvoirParId", p_operationAvoirId)));
                        // The following is a fix to avoid the inlining of variables. 
                        #pragma warning disable 162
                        break;
                        #pragma warning restore 162
                    }
                    catch (System.Exception e) {
                        // Retry decision for this attempt, as in Enregistrer.
                        if (base.OnExceptionCall(e, i)) {
                            continue;
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                base.AfterCall("LireAffectationSurAvoirParId");
            }
            return returnValue;
        }
        
        /// <summary>
        /// Sends affectationId as a single Guid argument under the method name
        /// LireAffectationSurEcheanceParId.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<Lanlavik.CFGIP.General.Production.AffectationsExtraComptables.AffectationExtraComptable> LireAffectationSurEcheanceParId(System.Guid affectationId) {
            base.BeforeCall("LireAffectationSurEcheanceParId");
            int i;
            Lanlavik.ServiceModel.SingleChannelCallParameter p_affectationId;
            Lanlavik.Data.BusinessResult<Lanlavik.CFGIP.General.Production.AffectationsExtraComptables.AffectationExtraComptable> returnValue;
            try {
                i = 0;
                for (
                ; true; 
                i = (i + 1)) {
                    try {
                        // Rebuilt on each attempt, like the parameter in the other proxy methods.
                        p_affectationId = new Lanlavik.ServiceModel.SingleChannelCallParameter(affectationId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // Dispatch by name, as in the two methods above. returnValue is assigned
                        // only when both the call and the cast succeed.
                        returnValue = ((Lanlavik.Data.BusinessResult<Lanlavik.CFGIP.General.Production.AffectationsExtraComptables.AffectationExtraComptable>)(this.CallMethod(typeof(Lanlavik.CFGIP.General.Production.AffectationsExtraComptables.IAffectationExtraComptableService), "LireAffectationSurEcheanceParId", p_affectationId)));
                        // The following is a fix to avoid the inlining of variables. 
                        #pragma warning disable 162
                        break;
                        #pragma warning restore 162
                    }
                    catch (System.Exception e) {
                        if (base.OnExceptionCall(e, i)) {
                            continue;
                        }
                        else {
                            // The original exception is rethrown unchanged when no retry is
                            // granted.
                            throw;
                        }
                    }
                }
            }
            finally {
                // Closes the BeforeCall made at the top, after success or failure.
                base.AfterCall("LireAffectationSurEcheanceParId");
            }
            return returnValue;
        }
    }
}

#pragma warning restore 1591
