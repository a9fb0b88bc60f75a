/*
 * Server-side stub that exposes IMoulinetteParametrageMailServiceDynamic_ForWCF and forwards each
 * call to the IMoulinetteParametrageMailService held as InnerInterface by its base class. It is
 * the mirror of the WCF client adapter, with the same four operations and the same signatures.
 * Values pass through untouched. Each call is wrapped in BeforeCall and AfterCall, with a loop
 * that retries for as long as OnExceptionCall returns true.
 */
namespace Lanlavik.CFGIP.General.Parametres.Internet {
    
    
    public partial class MoulinetteParametrageMailService_Adapter : Lanlavik.ServiceModel.Runtime.Proxies.StandardServiceStubBase<IMoulinetteParametrageMailService>, IMoulinetteParametrageMailServiceDynamic_ForWCF {
        
        
        /// <summary>
        /// The result of the wrapped service is returned without copying or checking its status.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<Lanlavik.CFGIP.General.Parametres.Internet.ParametrageInternet> LireParametrageInternet() {
            int internalRetryCount = 0;
            this.BeforeCall("LireParametrageInternet");
            try {
                for (; ; ) {
                    try {
                        return base.InnerInterface.LireParametrageInternet();
                    }
                    catch (System.Exception internalExceptionCall) {
                        // The decision to retry belongs to OnExceptionCall; this loop only counts
                        // the retries and passes the count along.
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
                // Runs after the return or the rethrow, once per call.
                this.AfterCall("LireParametrageInternet");
            }
        }
        
        /// <summary>
        /// Forwards the id as received and returns the wrapped service's answer as is.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<bool> ParametrageGeneralMailExiste(System.Guid id) {
            int internalRetryCount = 0;
            this.BeforeCall("ParametrageGeneralMailExiste");
            try {
                for (; ; ) {
                    try {
                        return base.InnerInterface.ParametrageGeneralMailExiste(id);
                    }
                    catch (System.Exception internalExceptionCall) {
                        // When this returns false, the bare throw below rethrows the original
                        // exception with its stack trace.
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
        /// A failure in the wrapped service is retried with the same parameter object, so any
        /// change the first attempt made to that object is seen by the next attempt.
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
                // Closes the bracket for this call whatever the outcome.
                this.AfterCall("EnregistrerParametrageGeneralMail");
            }
        }
        
        /// <summary>
        /// Forwards the notification settings object as received and returns the wrapped service's
        /// BusinessResult.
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
                            // The counter only grows when a retry is granted, so it always equals
                            // the number of attempts already repeated.
                            internalRetryCount = (internalRetryCount + 1);
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                // Paired with the BeforeCall above under the same name.
                this.AfterCall("EnregistrerParametrageNotificationMail");
            }
        }
    }
}
