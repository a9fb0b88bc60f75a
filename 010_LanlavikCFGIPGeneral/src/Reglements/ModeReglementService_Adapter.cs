/*
 * Adapts the other direction: it implements the WCF contract IModeReglementServiceDynamic_ForWCF
 * and forwards each of the six operations to the InnerInterface of the
 * StandardServiceStubBase<IModeReglementService> it extends. The class is public and not sealed,
 * and every method is virtual, so a server class can derive from it and replace single operations.
 * Each method runs BeforeCall once, then a loop that calls InnerInterface and asks OnExceptionCall
 * after each failure whether to retry, and AfterCall in finally. No constructor is declared, so
 * the compiler supplies a parameterless one that calls the base class's parameterless constructor.
 */
namespace Lanlavik.CFGIP.General.Reglements {
    using System;
    using System.ServiceModel;
    using Lanlavik.Data;
    
    /// <summary>
    /// The adapter class to inherits for implement your server class.
    /// </summary>
    public class ModeReglementService_Adapter : Lanlavik.ServiceModel.Runtime.Proxies.StandardServiceStubBase<IModeReglementService>, IModeReglementServiceDynamic_ForWCF {
        
        /// <summary>
        /// Ajoute une liste de modes de règlements.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult AjouterListeModeReglement(System.Collections.Generic.List<ModeReglement> listeModeReglementAjoutes) {
            // Runs once per incoming call, before the first attempt on InnerInterface.
            this.BeforeCall("AjouterListeModeReglement");
            // Failed attempts so far; OnExceptionCall receives 0 for the first failure.
            int retryCount = 0;
            try {
                // The loop ends only through the return or the rethrow; OnExceptionCall alone
                // decides how many attempts are made.
                for (; true; retryCount = (retryCount + 1)) {
                    try {
                        // Forwards the list unchanged to the inner IModeReglementService and
                        // returns its result as the WCF result.
                        return this.InnerInterface.AjouterListeModeReglement(listeModeReglementAjoutes);
                    }
                    catch (System.Exception e) {
                        // True repeats the inner call; false lets the exception leave this method.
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
                // Because this is in finally, AfterCall runs once per incoming call, whether it
                // returns or rethrows, after any number of retries.
                this.AfterCall("AjouterListeModeReglement");
            }
        }
        
        /// <summary>
        /// Modifie une liste de modes de règlements.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult ModifierListeModeReglement(System.Collections.Generic.List<ModeReglement> listeModeReglementModifies) {
            // Same sequence, forwarding the list of modified items.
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
            // Same sequence, forwarding the list of items to remove.
            this.BeforeCall("SupprimerListeModeReglement");
            int retryCount = 0;
            try {
                for (; true; retryCount = (retryCount + 1)) {
                    try {
                        // The list is handed over whole; this adapter does not loop over its
                        // items.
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
                        // The arguments are passed in their declared order, and the
                        // BusinessResult<Guid> comes back unchanged.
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
                        // Returns the inner list result as it is, with no copy or filter here.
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
                        // Sends the identifier list through unchanged and returns the matching
                        // items from the inner service.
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
