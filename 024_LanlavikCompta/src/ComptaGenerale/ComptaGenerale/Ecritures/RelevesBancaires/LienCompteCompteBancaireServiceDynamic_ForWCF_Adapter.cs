/*
 * Client adapter that satisfies ILienCompteCompteBancaireService by forwarding each call to the
 * WCF-shaped contract ILienCompteCompteBancaireServiceDynamic_ForWCF, reached through
 * InnerInterface of ServiceProxyBase. The three methods pass parametres through unchanged and
 * return the inner result as it comes. Each call is bracketed the same way: BeforeCall once,
 * OnExceptionCall deciding each retry, and AfterCall once in a finally block.
 */
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires {
    using Lanlavik.Data;
    using Lanlavik.ServiceModel;
    using Lanlavik.ServiceModel.Runtime.Proxies;
    
    public class LienCompteCompteBancaireServiceDynamic_ForWCF_Adapter : Lanlavik.ServiceModel.Runtime.Proxies.ServiceProxyBase<ILienCompteCompteBancaireServiceDynamic_ForWCF>, ILienCompteCompteBancaireService, Lanlavik.ServiceModel.IServiceBase {
        
        /// <summary>
        /// The endpoint configuration name and the WCF configuration file are handed only to
        /// ServiceProxyBase; this class does nothing else with them.
        /// </summary>
        public LienCompteCompteBancaireServiceDynamic_ForWCF_Adapter(string endpointConfigurationName, string wcfFileConfig, Lanlavik.ServiceModel.ClientContextBase context, Lanlavik.ServiceModel.ServiceProvider serviceProvider) : 
                base(endpointConfigurationName, wcfFileConfig, context, serviceProvider) {
        }
        
        /// <summary>
        /// The call goes through a typed inner member rather than a name string, so renaming it is
        /// checked by the compiler. Only the names given to BeforeCall and AfterCall are literals.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires.LienCompteCompteBancaire>> ObtenirListeLienCompteCompteBancaire(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires.LienCompteCompteBancaireParam parametres) {
            this.BeforeCall("ObtenirListeLienCompteCompteBancaire");
            try {
                System.Int32 retryCount = 0;
                while (true) {
                    try {
                        // InnerInterface is read again on each attempt rather than kept in a
                        // local, so a retry uses whatever the base exposes at that moment.
                        Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires.LienCompteCompteBancaire>> result = base.InnerInterface.ObtenirListeLienCompteCompteBancaire(parametres);
                        return result;
                    }
                    catch (System.Exception e) {
                        // A true answer sends control back to the top of the loop with the
                        // incremented count. For example, after one granted retry, a second
                        // failure is reported with retryCount 1.
                        if (this.OnExceptionCall(e, retryCount)) {
                            retryCount = (retryCount + 1);
                        }
                        else {
                            // Rethrowing with throw; keeps the inner exception's original stack
                            // trace for the caller.
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("ObtenirListeLienCompteCompteBancaire");
            }
        }
        
        /// <summary>
        /// Same forwarding as the method above, to the inner member of the same name, with
        /// identical retry and bracketing.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires.LienCompteCompteBancaire>> ObtenirListeLienCompteCompteBancaireSansExercice(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires.LienCompteCompteBancaireParam parametres) {
            this.BeforeCall("ObtenirListeLienCompteCompteBancaireSansExercice");
            try {
                System.Int32 retryCount = 0;
                while (true) {
                    try {
                        Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires.LienCompteCompteBancaire>> result = base.InnerInterface.ObtenirListeLienCompteCompteBancaireSansExercice(parametres);
                        return result;
                    }
                    catch (System.Exception e) {
                        if (this.OnExceptionCall(e, retryCount)) {
                            retryCount = (retryCount + 1);
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("ObtenirListeLienCompteCompteBancaireSansExercice");
            }
        }
        
        /// <summary>
        /// The nullable Guid result is returned exactly as the inner interface produced it; no
        /// default is put in its place when it has no value.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Nullable<System.Guid>> ObtenirCompteIdPremierLienCompteCompteBancaire(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires.LienCompteCompteBancaireParam parametres) {
            this.BeforeCall("ObtenirCompteIdPremierLienCompteCompteBancaire");
            try {
                System.Int32 retryCount = 0;
                while (true) {
                    try {
                        Lanlavik.Data.BusinessResult<System.Nullable<System.Guid>> result = base.InnerInterface.ObtenirCompteIdPremierLienCompteCompteBancaire(parametres);
                        return result;
                    }
                    catch (System.Exception e) {
                        if (this.OnExceptionCall(e, retryCount)) {
                            retryCount = (retryCount + 1);
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                // Runs exactly once per call, including when the last attempt throws.
                this.AfterCall("ObtenirCompteIdPremierLienCompteCompteBancaire");
            }
        }
    }
}
