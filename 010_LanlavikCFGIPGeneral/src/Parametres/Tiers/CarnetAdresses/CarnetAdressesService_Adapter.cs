/*
 * Forwards each call to the inner service reached through InnerInterface, and wraps it in call
 * hooks and a retry loop. Each method passes its own name to BeforeCall and AfterCall. It retries
 * while OnExceptionCall accepts the exception and the attempt index, and rethrows otherwise. The
 * class builds on StandardServiceStubBase over ICarnetAdressesService and exposes
 * ICarnetAdressesServiceDynamic_ForWCF. Warning CS1591 (missing XML comment) is turned off around
 * the file because the methods have no doc comments.
 */
#pragma warning disable 1591

namespace Lanlavik.CFGIP.General.Parametres.Tiers.CarnetAdresses {
    
    
    /// <summary>
    /// Represents a service object proxy in order to call a service and automatically handle technical errors. 
    /// </summary>
    public class CarnetAdressesService_Adapter : Lanlavik.ServiceModel.Runtime.Proxies.StandardServiceStubBase<Lanlavik.CFGIP.General.Parametres.Tiers.CarnetAdresses.ICarnetAdressesService>, Lanlavik.CFGIP.General.Parametres.Tiers.CarnetAdresses.ICarnetAdressesServiceDynamic_ForWCF {
        
        /// <summary>
        /// Returns whatever the inner LireListeCarnetAdresses returns for the same criteria. The
        /// loop can only be left by the break after result is set or by a throw, so result is
        /// definitely assigned at the return.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.CFGIP.General.Parametres.Tiers.TiersCarnetAdresses>> LireListeCarnetAdresses(Lanlavik.CFGIP.General.Parametres.Tiers.CriteresListeCarnetAdresses criteresListeCarnetAdresses) {
            // This call sits outside the try, so if BeforeCall itself throws, the finally block
            // and AfterCall do not run.
            this.BeforeCall("LireListeCarnetAdresses");
            // Attempt index: 0 for the first call and one higher on each retry. It is handed to
            // OnExceptionCall with every failure.
            int i;
            Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.CFGIP.General.Parametres.Tiers.TiersCarnetAdresses>> result;
            try {
                i = 0;
                for (
                ; true; 
                i = (i + 1)) {
                    try {
                        result = this.InnerInterface.LireListeCarnetAdresses(criteresListeCarnetAdresses);
                        // The following is a fix to avoid the inlining of variables. 
                        #pragma warning disable 162
                        break;
                        #pragma warning restore 162
                    }
                    catch (System.Exception e) {
                        // A true result restarts the loop with i raised by one. For example, a
                        // failure at i = 0 that is accepted runs the call again with i = 1, and a
                        // second failure is reported with i = 1. A false result leads to the
                        // rethrow.
                        if (this.OnExceptionCall(e, i)) {
                            continue;
                        }
                        else {
                            // A bare throw rethrows e and keeps its original stack trace.
                            throw;
                        }
                    }
                }
            }
            finally {
                // Runs once per public call, whether the call returned or threw, however many
                // attempts ran before.
                this.AfterCall("LireListeCarnetAdresses");
            }
            return result;
        }
        
        /// <summary>
        /// Same retry and hook pattern as LireListeCarnetAdresses, but the inner call returns a
        /// BusinessResult of int for the criteria.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<int> LireNombresAppelsServices(Lanlavik.CFGIP.General.Parametres.Tiers.CriteresListeCarnetAdresses criteresListeCarnetAdresses) {
            this.BeforeCall("LireNombresAppelsServices");
            int i;
            Lanlavik.Data.BusinessResult<int> result;
            try {
                i = 0;
                for (
                ; true; 
                i = (i + 1)) {
                    try {
                        result = this.InnerInterface.LireNombresAppelsServices(criteresListeCarnetAdresses);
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
                this.AfterCall("LireNombresAppelsServices");
            }
            return result;
        }
        
        /// <summary>
        /// idSuivant is written through the inner call's out argument, and each retry writes it
        /// again. The method only returns normally after a successful inner call, so the out
        /// parameter is always set on return.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.CFGIP.General.Parametres.Tiers.TiersCarnetAdresses>> LireListeCarnetAdressesParBloc(Lanlavik.CFGIP.General.Parametres.Tiers.CriteresListeCarnetAdresses criteresListeCarnetAdresses, System.Guid idAPartirDe, out System.Guid idSuivant) {
            this.BeforeCall("LireListeCarnetAdressesParBloc");
            int i;
            Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.CFGIP.General.Parametres.Tiers.TiersCarnetAdresses>> result;
            try {
                i = 0;
                for (
                ; true; 
                i = (i + 1)) {
                    try {
                        result = this.InnerInterface.LireListeCarnetAdressesParBloc(criteresListeCarnetAdresses, idAPartirDe, out idSuivant);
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
                this.AfterCall("LireListeCarnetAdressesParBloc");
            }
            return result;
        }
    }
}

#pragma warning restore 1591
