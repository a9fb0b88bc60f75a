/*
 * Client adapter that exposes IMoulinetteParametrageMailService and forwards every call unchanged
 * to the base class's InnerInterface, which is typed as
 * IMoulinetteParametrageMailServiceDynamic_ForWCF. No argument or result is changed on the way.
 * Each method adds only BeforeCall, a loop that repeats the forwarded call while OnExceptionCall
 * returns true, and AfterCall in a finally block.
 */
namespace Lanlavik.CFGIP.General.Parametres.Internet {
    
    
    public partial class MoulinetteParametrageMailServiceDynamic_ForWCF_Adapter : Lanlavik.ServiceModel.Runtime.Proxies.ServiceProxyBase<IMoulinetteParametrageMailServiceDynamic_ForWCF>, IMoulinetteParametrageMailService {
        
        
        /// <summary>
        /// Both configuration strings, the context and the service provider go straight to the base
        /// constructor, and no field here keeps them.
        /// </summary>
        public MoulinetteParametrageMailServiceDynamic_ForWCF_Adapter(string endpointConfigurationName, string wcfFileConfig, Lanlavik.ServiceModel.ClientContextBase context, Lanlavik.ServiceModel.ServiceProvider serviceProvider) : 
                base(endpointConfigurationName, wcfFileConfig, context, serviceProvider) {
        }
        
        /// <summary>
        /// Each method keeps its own local retry count, so retries granted for one call never carry
        /// over to the next.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<Lanlavik.CFGIP.General.Parametres.Internet.ParametrageInternet> LireParametrageInternet() {
            int internalRetryCount = 0;
            this.BeforeCall("LireParametrageInternet");
            try {
                for (; ; ) {
                    try {
                        // Returning from inside the try still runs the finally block, so AfterCall
                        // follows a successful call too.
                        return base.InnerInterface.LireParametrageInternet();
                    }
                    catch (System.Exception internalExceptionCall) {
                        // True means the failed call is sent again at once with the same
                        // arguments; nothing here waits between attempts.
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
                // Reached once per public call, after the final attempt.
                this.AfterCall("LireParametrageInternet");
            }
        }
        
        /// <summary>
        /// The id is captured by the method, so a retry forwards the same value.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<bool> ParametrageGeneralMailExiste(System.Guid id) {
            int internalRetryCount = 0;
            this.BeforeCall("ParametrageGeneralMailExiste");
            try {
                for (; ; ) {
                    try {
                        // The BusinessResult<bool> from the inner interface is returned as is, and
                        // its status is not inspected here.
                        return base.InnerInterface.ParametrageGeneralMailExiste(id);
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
        /// Forwards the general mail settings object as received; a null argument is passed on
        /// rather than rejected.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult EnregistrerParametrageGeneralMail(Lanlavik.CFGIP.General.Parametres.Internet.ParametrageGeneralEnvoiMail parametre) {
            int internalRetryCount = 0;
            this.BeforeCall("EnregistrerParametrageGeneralMail");
            try {
                for (; ; ) {
                    try {
                        return base.InnerInterface.EnregistrerParametrageGeneralMail(parametre);
                    }
                    catch (System.Exception internalExceptionCall) {
                        // Example: after two failures with retries granted the count is 2, and a
                        // third failure is reported with 2 before the decision is made.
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
                this.AfterCall("EnregistrerParametrageGeneralMail");
            }
        }
        
        /// <summary>
        /// Same forwarding frame as the general mail save, for the notification settings object.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult EnregistrerParametrageNotificationMail(Lanlavik.CFGIP.General.Parametres.Internet.ParametrageNotificationEnvoiMail parametre) {
            int internalRetryCount = 0;
            this.BeforeCall("EnregistrerParametrageNotificationMail");
            try {
                for (; ; ) {
                    try {
                        return base.InnerInterface.EnregistrerParametrageNotificationMail(parametre);
                    }
                    catch (System.Exception internalExceptionCall) {
                        if (this.OnExceptionCall(internalExceptionCall, internalRetryCount)) {
                            internalRetryCount = (internalRetryCount + 1);
                        }
                        else {
                            // A false answer ends the loop by rethrowing the exception from the
                            // latest attempt.
                            throw;
                        }
                    }
                }
            }
            finally {
                // AfterCall uses the same name string as BeforeCall, so both hooks see a matching
                // pair.
                this.AfterCall("EnregistrerParametrageNotificationMail");
            }
        }
    }
}
