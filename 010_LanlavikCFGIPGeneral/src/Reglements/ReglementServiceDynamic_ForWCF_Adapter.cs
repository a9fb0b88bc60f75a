/*
 * Implements IReglementService over the WCF contract IReglementServiceDynamic_ForWCF by forwarding
 * each of its four operations to the InnerInterface of the ServiceProxyBase it extends. Arguments
 * and results pass through unchanged. Each call runs BeforeCall once, then a loop that retries
 * while OnExceptionCall returns true, and AfterCall in finally. The constructor only hands its
 * four arguments to the base class.
 */
namespace Lanlavik.CFGIP.General.Reglements {
    using System;
    using Lanlavik.Data;
    
    /// <summary>
    /// The proxy class to use for consume "WCF" web service.
    /// </summary>
    public class ReglementServiceDynamic_ForWCF_Adapter : Lanlavik.ServiceModel.Runtime.Proxies.ServiceProxyBase<IReglementServiceDynamic_ForWCF>, IReglementService {
        
        /// <summary>
        /// Creates a proxy with given client endpoint configuration.
        /// </summary>
        public ReglementServiceDynamic_ForWCF_Adapter(string endpointConfigurationName, string wcfFileConfig, Lanlavik.ServiceModel.ClientContextBase context, Lanlavik.ServiceModel.ServiceProvider serviceProvider) : 
                base(endpointConfigurationName, wcfFileConfig, context, serviceProvider) {
        }
        
        /// <summary>
        /// Enregistre un règlement.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<Reglement> Enregistrer(Reglement reglement, IFournisseurDonneesExternesPourReglementsRules fournisseurDonneesExternes) {
            // Runs once per method call, before the first attempt; retries skip it.
            this.BeforeCall("Enregistrer");
            // Failed attempts so far, passed to OnExceptionCall: 0 after the first failure, 1
            // after the second.
            int retryCount = 0;
            try {
                // No end condition; control leaves only through the return or the rethrow.
                for (; true; retryCount = (retryCount + 1)) {
                    try {
                        // Both the reglement and the provider object are forwarded as they are,
                        // and the saved Reglement comes back inside BusinessResult<Reglement>.
                        return this.InnerInterface.Enregistrer(reglement, fournisseurDonneesExternes);
                    }
                    catch (System.Exception e) {
                        // True makes a new attempt with the same arguments; false rethrows.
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
                // Because this is in finally, AfterCall runs once per method call, after success,
                // after the final rethrow, or after any retries.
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
                        // Only the identifier is sent; the result carries no data type.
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
                        // The filter object is passed unchanged, and the contract's list result is
                        // returned directly.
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
                        // Same sequence as the other operations, forwarding only the identifier.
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
                this.AfterCall("VerrouillerReglement");
            }
        }
    }
}
