/*
 * Client-side proxy for the mail settings service: each of its four operations is sent as one
 * CallMethod request over a single channel. Arguments are wrapped in SingleChannelCallParameter
 * objects with their declared type. The target is named by the IMoulinetteParametrageMailService
 * type and a method name string. The returned object is cast to the BusinessResult type the
 * interface declares, so status and data come back together with no out parameters. Each call is
 * bracketed by BeforeCall and AfterCall, and failures go through the OnExceptionCall retry loop.
 */
namespace Lanlavik.CFGIP.General.Parametres.Internet {
    using Lanlavik.CFGIP.General.Parametres.Internet;
    
    
    public partial class IMoulinetteParametrageMailService_Proxy : Lanlavik.ServiceModel.Runtime.Proxies.SingleChannelProxyBase, IMoulinetteParametrageMailService {
        
        
        /// <summary>
        /// Caller, service provider and client context go to the base class unchanged.
        /// </summary>
        public IMoulinetteParametrageMailService_Proxy(Lanlavik.ServiceModel.SingleChannelCaller caller, Lanlavik.ServiceModel.ServiceProvider serviceProvider, Lanlavik.ServiceModel.ClientContextBase clientContext) : 
                base(caller, serviceProvider, clientContext) {
        }
        
        /// <summary>
        /// Takes no arguments, so CallMethod receives only the interface type and the method name.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<Lanlavik.CFGIP.General.Parametres.Internet.ParametrageInternet> LireParametrageInternet() {
            int internalRetryCount = 0;
            this.BeforeCall("LireParametrageInternet");
            try {
                for (; ; ) {
                    try {
                        // The cast is inside the try, so a reply of the wrong type is handled by
                        // OnExceptionCall like a transport failure.
                        return ((Lanlavik.Data.BusinessResult<ParametrageInternet>)(base.CallMethod(typeof(Lanlavik.CFGIP.General.Parametres.Internet.IMoulinetteParametrageMailService), "LireParametrageInternet")));
                    }
                    catch (System.Exception internalExceptionCall) {
                        // Example: the first failure calls OnExceptionCall(e, 0). If that returns
                        // true, the count becomes 1 and the request is sent again, and a second
                        // failure then calls OnExceptionCall(e, 1).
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
                // Runs once per public call, after the final attempt, whether it returned or
                // threw.
                this.AfterCall("LireParametrageInternet");
            }
        }
        
        /// <summary>
        /// Asks whether a record exists for the given id; the answer is the bool inside the
        /// BusinessResult, not the return object itself.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<bool> ParametrageGeneralMailExiste(System.Guid id) {
            int internalRetryCount = 0;
            this.BeforeCall("ParametrageGeneralMailExiste");
            try {
                for (; ; ) {
                    try {
                        // The Guid is boxed into a new parameter object on each attempt, so every
                        // retry sends the same value.
                        Lanlavik.ServiceModel.SingleChannelCallParameter internalConverterCallTempVar_2 = new Lanlavik.ServiceModel.SingleChannelCallParameter(id, typeof(System.Guid));
                        // CallMethod receives the operation only as this name string, so the
                        // string and the interface method name have to stay the same.
                        return ((Lanlavik.Data.BusinessResult<bool>)(base.CallMethod(typeof(Lanlavik.CFGIP.General.Parametres.Internet.IMoulinetteParametrageMailService), "ParametrageGeneralMailExiste", internalConverterCallTempVar_2)));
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
                this.AfterCall("ParametrageGeneralMailExiste");
            }
        }
        
        /// <summary>
        /// The parameter type is written by its short name, which resolves inside this namespace to
        /// the same type the adapters spell out in full.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult EnregistrerParametrageGeneralMail(ParametrageGeneralEnvoiMail parametre) {
            int internalRetryCount = 0;
            this.BeforeCall("EnregistrerParametrageGeneralMail");
            try {
                for (; ; ) {
                    try {
                        // The declared type comes from typeof rather than from the argument, so a
                        // null parameter is still tagged as ParametrageGeneralEnvoiMail.
                        Lanlavik.ServiceModel.SingleChannelCallParameter internalConverterCallTempVar_2 = new Lanlavik.ServiceModel.SingleChannelCallParameter(parametre, typeof(ParametrageGeneralEnvoiMail));
                        return ((Lanlavik.Data.BusinessResult)(base.CallMethod(typeof(Lanlavik.CFGIP.General.Parametres.Internet.IMoulinetteParametrageMailService), "EnregistrerParametrageGeneralMail", internalConverterCallTempVar_2)));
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
                // Closes the bracket opened by BeforeCall under the same name.
                this.AfterCall("EnregistrerParametrageGeneralMail");
            }
        }
        
        /// <summary>
        /// Same single-argument request shape as the general mail save, but for the notification
        /// settings type.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult EnregistrerParametrageNotificationMail(Lanlavik.CFGIP.General.Parametres.Internet.ParametrageNotificationEnvoiMail parametre) {
            int internalRetryCount = 0;
            this.BeforeCall("EnregistrerParametrageNotificationMail");
            try {
                for (; ; ) {
                    try {
                        Lanlavik.ServiceModel.SingleChannelCallParameter internalConverterCallTempVar_2 = new Lanlavik.ServiceModel.SingleChannelCallParameter(parametre, typeof(ParametrageNotificationEnvoiMail));
                        return ((Lanlavik.Data.BusinessResult)(base.CallMethod(typeof(Lanlavik.CFGIP.General.Parametres.Internet.IMoulinetteParametrageMailService), "EnregistrerParametrageNotificationMail", internalConverterCallTempVar_2)));
                    }
                    catch (System.Exception internalExceptionCall) {
                        if (this.OnExceptionCall(internalExceptionCall, internalRetryCount)) {
                            internalRetryCount = (internalRetryCount + 1);
                        }
                        else {
                            // The bare throw rethrows the exception from the failed attempt with
                            // its original stack trace.
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("EnregistrerParametrageNotificationMail");
            }
        }
    }
}
