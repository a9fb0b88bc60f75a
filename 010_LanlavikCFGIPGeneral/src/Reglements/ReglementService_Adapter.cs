/*
 * Implements the WCF contract IReglementServiceDynamic_ForWCF by forwarding its four operations to
 * the InnerInterface of the StandardServiceStubBase<IReglementService> it extends, so calls
 * received through the contract reach an IReglementService. The class is not sealed and every
 * method is virtual, so a server class can derive from it and override single operations. Each
 * method runs BeforeCall once, retries the inner call while OnExceptionCall returns true, and runs
 * AfterCall in finally. With no constructor declared, the compiler supplies a parameterless one
 * that calls the base class's parameterless constructor.
 */
namespace Lanlavik.CFGIP.General.Reglements {
    using System;
    using System.ServiceModel;
    using Lanlavik.Data;
    
    /// <summary>
    /// The adapter class to inherits for implement your server class.
    /// </summary>
    public class ReglementService_Adapter : Lanlavik.ServiceModel.Runtime.Proxies.StandardServiceStubBase<IReglementService>, IReglementServiceDynamic_ForWCF {
        
        /// <summary>
        /// Enregistre un règlement.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<Reglement> Enregistrer(Reglement reglement, IFournisseurDonneesExternesPourReglementsRules fournisseurDonneesExternes) {
            // Runs once per incoming call, before the first attempt.
            this.BeforeCall("Enregistrer");
            // Failed attempts so far; OnExceptionCall sees 0 on the first failure.
            int retryCount = 0;
            try {
                // The loop ends only by returning or rethrowing.
                for (; true; retryCount = (retryCount + 1)) {
                    try {
                        // Passes the reglement and the provider object to the inner service
                        // unchanged and returns its BusinessResult<Reglement>.
                        return this.InnerInterface.Enregistrer(reglement, fournisseurDonneesExternes);
                    }
                    catch (System.Exception e) {
                        // True repeats the inner call with the same arguments; false rethrows.
                        if (this.OnExceptionCall(e, retryCount)) {
                            continue;
                        }
                        else {
                            // A bare throw keeps the original exception and its stack trace.
                            throw;
                        }
                    }
                }
            }
            finally {
                // Because this is in finally, AfterCall runs once per incoming call, whatever the
                // outcome and however many retries came first.
                this.AfterCall("Enregistrer");
            }
        }
        
        /// <summary>
        /// Supprime un règlement.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult SupprimerReglement(System.Guid reglementId) {
            this.BeforeCall("SupprimerReglement");
            int retryCount = 0;
            try {
                for (; true; retryCount = (retryCount + 1)) {
                    try {
                        // Only the identifier is forwarded.
                        return this.InnerInterface.SupprimerReglement(reglementId);
                    }
                    catch (System.Exception e) {
                        if (this.OnExceptionCall(e, retryCount)) {
                            continue;
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("SupprimerReglement");
            }
        }
        
        /// <summary>
        /// Lit une liste de règlements.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Reglement>> LireListeReglements(ReglementFiltre filtre) {
            this.BeforeCall("LireListeReglements");
            int retryCount = 0;
            try {
                for (; true; retryCount = (retryCount + 1)) {
                    try {
                        // The filter goes through unchanged, and the inner list result is returned
                        // as it is.
                        return this.InnerInterface.LireListeReglements(filtre);
                    }
                    catch (System.Exception e) {
                        if (this.OnExceptionCall(e, retryCount)) {
                            continue;
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("LireListeReglements");
            }
        }
        
        /// <summary>
        /// Verrouille un règlement.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult VerrouillerReglement(System.Guid reglementId) {
            this.BeforeCall("VerrouillerReglement");
            int retryCount = 0;
            try {
                for (; true; retryCount = (retryCount + 1)) {
                    try {
                        // Same sequence, forwarding the identifier to the inner service.
                        return this.InnerInterface.VerrouillerReglement(reglementId);
                    }
                    catch (System.Exception e) {
                        if (this.OnExceptionCall(e, retryCount)) {
                            continue;
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                // Same name string as the BeforeCall at the start of this method.
                this.AfterCall("VerrouillerReglement");
            }
        }
    }
}
