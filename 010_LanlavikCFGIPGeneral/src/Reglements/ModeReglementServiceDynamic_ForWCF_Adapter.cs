/*
 * Implements IModeReglementService over the WCF contract IModeReglementServiceDynamic_ForWCF by
 * forwarding each call to the InnerInterface supplied by the ServiceProxyBase it extends. Each of
 * the six methods passes its arguments through unchanged and returns the contract's result as it
 * is. Every call is wrapped in the same sequence: BeforeCall once, a retry loop steered by
 * OnExceptionCall, and AfterCall in a finally block. The constructor only hands the endpoint
 * configuration name, the WCF configuration file argument, the client context and the service
 * provider to the base class.
 */
namespace Lanlavik.CFGIP.General.Reglements {
    using System;
    using System.ServiceModel;
    using Lanlavik.Data;
    
    /// <summary>
    /// The proxy class to use for consume "WCF" web service.
    /// </summary>
    public class ModeReglementServiceDynamic_ForWCF_Adapter : Lanlavik.ServiceModel.Runtime.Proxies.ServiceProxyBase<IModeReglementServiceDynamic_ForWCF>, IModeReglementService {
        
        /// <summary>
        /// Creates a proxy with given client endpoint configuration.
        /// </summary>
        public ModeReglementServiceDynamic_ForWCF_Adapter(string endpointConfigurationName, string wcfFileConfig, Lanlavik.ServiceModel.ClientContextBase context, Lanlavik.ServiceModel.ServiceProvider serviceProvider) : 
                base(endpointConfigurationName, wcfFileConfig, context, serviceProvider) {
        }
        
        /// <summary>
        /// Ajoute une liste de modes de règlements.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult AjouterListeModeReglement(System.Collections.Generic.List<ModeReglement> listeModeReglementAjoutes) {
            // Called once per method call, before the first attempt; retries do not call it again.
            this.BeforeCall("AjouterListeModeReglement");
            // Number of failed attempts so far, given to OnExceptionCall: 0 on the first failure,
            // 1 on the second.
            int retryCount = 0;
            try {
                // The loop has no end condition; it leaves only through the return or the rethrow
                // below.
                for (; true; retryCount = (retryCount + 1)) {
                    try {
                        // The call goes straight to the WCF contract. Unlike the SingleChannel
                        // proxy, there is no parameter wrapping, no name string and no cast,
                        // because the contract's method takes these arguments and returns a value
                        // usable here as BusinessResult.
                        return this.InnerInterface.AjouterListeModeReglement(listeModeReglementAjoutes);
                    }
                    catch (System.Exception e) {
                        // Any exception from InnerInterface, including one raised while getting
                        // it, comes here. True repeats the whole call, and false rethrows.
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
                // after the final rethrow, or after several retries.
                this.AfterCall("AjouterListeModeReglement");
            }
        }
        
        /// <summary>
        /// Modifie une liste de modes de règlements.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult ModifierListeModeReglement(System.Collections.Generic.List<ModeReglement> listeModeReglementModifies) {
            // Same sequence as the add operation, forwarding the list of modified items.
            this.BeforeCall("ModifierListeModeReglement");
            int retryCount = 0;
            try {
                for (; true; retryCount = (retryCount + 1)) {
                    try {
                        return this.InnerInterface.ModifierListeModeReglement(listeModeReglementModifies);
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
                this.AfterCall("ModifierListeModeReglement");
            }
        }
        
        /// <summary>
        /// Supprimer une liste de modes de règlements.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult SupprimerListeModeReglement(System.Collections.Generic.List<ModeReglement> listeModeReglement) {
            this.BeforeCall("SupprimerListeModeReglement");
            int retryCount = 0;
            try {
                for (; true; retryCount = (retryCount + 1)) {
                    try {
                        // The list is passed whole to the contract in one call.
                        return this.InnerInterface.SupprimerListeModeReglement(listeModeReglement);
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
                this.AfterCall("SupprimerListeModeReglement");
            }
        }
        
        /// <summary>
        /// Recherche l'identifiant du mode de règlement.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Guid> LireIdentifiantModeReglement(TypeReglement typeReglement, System.Guid perimetreId, int domainId) {
            this.BeforeCall("LireIdentifiantModeReglement");
            int retryCount = 0;
            try {
                for (; true; retryCount = (retryCount + 1)) {
                    try {
                        // The three arguments are forwarded in the same order, and the contract's
                        // BusinessResult<Guid> is returned as it is.
                        return this.InnerInterface.LireIdentifiantModeReglement(typeReglement, perimetreId, domainId);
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
                this.AfterCall("LireIdentifiantModeReglement");
            }
        }
        
        /// <summary>
        /// Lire les mode de reglements dans le perimetre.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<ModeReglement>> LireModeReglementPerimetre(System.Guid perimetreId, int domainId) {
            this.BeforeCall("LireModeReglementPerimetre");
            int retryCount = 0;
            try {
                for (; true; retryCount = (retryCount + 1)) {
                    try {
                        // Returns the contract's list result directly; nothing is copied or
                        // filtered here.
                        return this.InnerInterface.LireModeReglementPerimetre(perimetreId, domainId);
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
                this.AfterCall("LireModeReglementPerimetre");
            }
        }
        
        /// <summary>
        /// Lire les mode de reglements par un id.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<ModeReglement>> LireModeReglementParId(System.Collections.Generic.List<System.Guid> listeModeReglementId) {
            this.BeforeCall("LireModeReglementParId");
            int retryCount = 0;
            try {
                for (; true; retryCount = (retryCount + 1)) {
                    try {
                        // The list of identifiers goes through unchanged; the matching
                        // ModeReglement items come back in the result.
                        return this.InnerInterface.LireModeReglementParId(listeModeReglementId);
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
                this.AfterCall("LireModeReglementParId");
            }
        }
    }
}
