/*
 * Client-side proxy for IClotureParamService that sends each of its four calls through the
 * single-channel base class instead of running them locally. Each method wraps its arguments as
 * SingleChannelCallParameter objects, passes them with the interface type and method name to
 * base.CallMethod, and casts the returned object to the interface's result type. BeforeCall and
 * AfterCall bracket every call once, whatever the number of attempts, and AfterCall sits in a
 * finally block so it also runs when an exception escapes. When an attempt throws, OnExceptionCall
 * decides from the exception and the attempt index whether to try again or rethrow.
 */
#pragma warning disable 1591

namespace Lanlavik.Compta.ComptaGenerale.Periodes.Exercices {
    
    
    public class IClotureParamService_Proxy : Lanlavik.ServiceModel.Runtime.Proxies.SingleChannelProxyBase, IClotureParamService {
        
        /// <summary>
        /// Holds no state of its own; the caller, service provider and client context all go to the
        /// base class, which performs the calls.
        /// </summary>
        public IClotureParamService_Proxy(Lanlavik.ServiceModel.SingleChannelCaller caller, Lanlavik.ServiceModel.ServiceProvider serviceProvider, Lanlavik.ServiceModel.ClientContextBase clientContext) : 
                base(caller, serviceProvider, clientContext) {
        }
        
        public virtual Lanlavik.Data.BusinessResult<ClotureParam> ChargerClotureParam(System.Guid dossierId, System.Guid exerciceId) {
            base.BeforeCall("ChargerClotureParam");
            // Zero-based attempt index passed to OnExceptionCall: the first failure reports 0, a
            // failure after one retry reports 1, and so on.
            int num = 0;
            try {
                // The loop has no exit condition; it ends only by returning a result or
                // rethrowing, so the number of retries depends entirely on OnExceptionCall
                // eventually returning false.
                for (
                ; ; 
                num = (num + 1)) {
                    try {
                        // Parameters are rebuilt on every attempt, inside the try, so a retry
                        // sends the same values again.
                        Lanlavik.ServiceModel.SingleChannelCallParameter _dossierId = new Lanlavik.ServiceModel.SingleChannelCallParameter(dossierId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter _exerciceId = new Lanlavik.ServiceModel.SingleChannelCallParameter(exerciceId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // The cast is inside the try, so a result of an unexpected type raises an
                        // InvalidCastException that also goes through OnExceptionCall.
                        return ((Lanlavik.Data.BusinessResult<ClotureParam>)(base.CallMethod(typeof(IClotureParamService), "ChargerClotureParam", _dossierId, _exerciceId)));
                    }
                    catch (System.Exception exception) {
                        if (base.OnExceptionCall(exception, num)) {
                            continue;
                        }
                        // A bare throw keeps the exception's original stack trace.
                        throw;
                    }
                }
            }
            finally {
                // Runs once per public call, after the last attempt, pairing with the single
                // BeforeCall above.
                base.AfterCall("ChargerClotureParam");
            }
        }
        
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<System.Guid>> ChargerListeExoIdClotureParam(System.Guid dossierId) {
            base.BeforeCall("ChargerListeExoIdClotureParam");
            int num = 0;
            try {
                for (
                ; ; 
                num = (num + 1)) {
                    try {
                        Lanlavik.ServiceModel.SingleChannelCallParameter _dossierId = new Lanlavik.ServiceModel.SingleChannelCallParameter(dossierId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // The result carries a list of identifiers for the given dossierId; the
                        // proxy passes it back as it comes from CallMethod.
                        return ((Lanlavik.Data.BusinessResult<System.Collections.Generic.List<System.Guid>>)(base.CallMethod(typeof(IClotureParamService), "ChargerListeExoIdClotureParam", _dossierId)));
                    }
                    catch (System.Exception exception) {
                        if (base.OnExceptionCall(exception, num)) {
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally {
                base.AfterCall("ChargerListeExoIdClotureParam");
            }
        }
        
        public virtual Lanlavik.Data.BusinessResult EnregistrerClotureParam(ClotureParam paramCloture) {
            base.BeforeCall("EnregistrerClotureParam");
            int num = 0;
            try {
                for (
                ; ; 
                num = (num + 1)) {
                    try {
                        // The argument is declared as ClotureParam, so the base call receives that
                        // declared type along with the value.
                        Lanlavik.ServiceModel.SingleChannelCallParameter _paramCloture = new Lanlavik.ServiceModel.SingleChannelCallParameter(paramCloture, typeof(ClotureParam), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        return ((Lanlavik.Data.BusinessResult)(base.CallMethod(typeof(IClotureParamService), "EnregistrerClotureParam", _paramCloture)));
                    }
                    catch (System.Exception exception) {
                        if (base.OnExceptionCall(exception, num)) {
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally {
                base.AfterCall("EnregistrerClotureParam");
            }
        }
        
        public virtual Lanlavik.Data.BusinessResult SupprimerClotureParam(int domaineId, System.Guid dossierId, System.Guid exerciceId) {
            base.BeforeCall("SupprimerClotureParam");
            int num = 0;
            try {
                for (
                ; ; 
                num = (num + 1)) {
                    try {
                        // domaineId is the only int argument in this proxy; it is declared as
                        // typeof(int), unlike the Guid identifiers that follow.
                        Lanlavik.ServiceModel.SingleChannelCallParameter _domaineId = new Lanlavik.ServiceModel.SingleChannelCallParameter(domaineId, typeof(int), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter _dossierId = new Lanlavik.ServiceModel.SingleChannelCallParameter(dossierId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter _exerciceId = new Lanlavik.ServiceModel.SingleChannelCallParameter(exerciceId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        return ((Lanlavik.Data.BusinessResult)(base.CallMethod(typeof(IClotureParamService), "SupprimerClotureParam", _domaineId, _dossierId, _exerciceId)));
                    }
                    catch (System.Exception exception) {
                        if (base.OnExceptionCall(exception, num)) {
                            // Retries skip AfterCall; it runs only when the loop is finally left.
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally {
                base.AfterCall("SupprimerClotureParam");
            }
        }
    }
}

#pragma warning restore 1591
