/*
 * Implements IModeReglementService on the client side by turning each of its six operations into a
 * generic CallMethod request on the SingleChannelProxyBase it extends. Each request carries the
 * interface type, the operation name as a string, and an array of SingleChannelCallParameter
 * objects that pair each argument with its declared type. Every method follows the same sequence:
 * BeforeCall once, then an open-ended loop that builds the parameters, calls, and casts the
 * result, asking OnExceptionCall after each failure whether to try again, and finally AfterCall.
 * The constructor passes the caller, service provider and client context straight to the base
 * class and keeps nothing itself.
 */
namespace Lanlavik.CFGIP.General.Reglements {
    using System;
    using Lanlavik.Data;
    
    /// <summary>
    /// The proxy class to use for consume service based on "SingleChannel" caller.
    /// </summary>
    public class IModeReglementService_Proxy : Lanlavik.ServiceModel.Runtime.Proxies.SingleChannelProxyBase, IModeReglementService {
        
        /// <summary>
        /// Creates a proxy with given caller.
        /// </summary>
        public IModeReglementService_Proxy(Lanlavik.ServiceModel.SingleChannelCaller caller, Lanlavik.ServiceModel.ServiceProvider serviceProvider, Lanlavik.ServiceModel.ClientContextBase clientContext) : 
                base(caller, serviceProvider, clientContext) {
        }
        
        /// <summary>
        /// Ajoute une liste de modes de règlements.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult AjouterListeModeReglement(System.Collections.Generic.List<ModeReglement> listeModeReglementAjoutes) {
            // Runs once per call of this method, before the first attempt; retries go back through
            // the loop below without calling BeforeCall again.
            this.BeforeCall("AjouterListeModeReglement");
            // Counts failed attempts so far: the first exception reaches OnExceptionCall with 0,
            // the second with 1, and so on.
            int retryCount = 0;
            try {
                // The loop has no exit condition of its own. It ends only by returning a result or
                // by rethrowing, so whether and how often to retry rests wholly with
                // OnExceptionCall. The increment runs on each continue, that is, after each failed
                // attempt.
                for (; true; retryCount = (retryCount + 1)) {
                    try {
                        // Built inside the loop, so every attempt wraps the same list in a fresh
                        // parameter object. The declared type is given explicitly rather than read
                        // from the value, so it is known even when the list is null.
                        Lanlavik.ServiceModel.SingleChannelCallParameter param1 = new Lanlavik.ServiceModel.SingleChannelCallParameter(listeModeReglementAjoutes, typeof(System.Collections.Generic.List<ModeReglement>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // CallMethod receives the interface type and the operation name as a plain
                        // string rather than a delegate, so the compiler does not check this
                        // literal against IModeReglementService. The cast sits inside the try, so
                        // a result of another type raises an InvalidCastException that goes
                        // through the same retry decision as a failed call.
                        return ((Lanlavik.Data.BusinessResult)(this.CallMethod(typeof(IModeReglementService), "AjouterListeModeReglement", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                                    param1})));
                    }
                    catch (System.Exception e) {
                        // True means retry: continue jumps to the loop increment, and the
                        // parameters are built and the call is sent again. False ends the loop by
                        // rethrowing.
                        if (this.OnExceptionCall(e, retryCount)) {
                            continue;
                        }
                        else {
                            // A bare throw rethrows the caught exception with its original stack
                            // trace rather than wrapping or replacing it.
                            throw;
                        }
                    }
                }
            }
            finally {
                // Because this is in finally, AfterCall runs once per method call, whether the
                // method returns or rethrows and however many retries came first. It pairs with
                // the single BeforeCall at the start.
                this.AfterCall("AjouterListeModeReglement");
            }
        }
        
        /// <summary>
        /// Modifie une liste de modes de règlements.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult ModifierListeModeReglement(System.Collections.Generic.List<ModeReglement> listeModeReglementModifies) {
            // Same BeforeCall, retry loop and AfterCall sequence as AjouterListeModeReglement;
            // only the operation name and the wrapped list differ.
            this.BeforeCall("ModifierListeModeReglement");
            int retryCount = 0;
            try {
                for (; true; retryCount = (retryCount + 1)) {
                    try {
                        // The list of modified items is wrapped as declared type
                        // List<ModeReglement> with no modifier, as in the add operation.
                        Lanlavik.ServiceModel.SingleChannelCallParameter param1 = new Lanlavik.ServiceModel.SingleChannelCallParameter(listeModeReglementModifies, typeof(System.Collections.Generic.List<ModeReglement>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        return ((Lanlavik.Data.BusinessResult)(this.CallMethod(typeof(IModeReglementService), "ModifierListeModeReglement", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                                    param1})));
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
            // Same pattern again, here for the list of items to remove.
            this.BeforeCall("SupprimerListeModeReglement");
            int retryCount = 0;
            try {
                for (; true; retryCount = (retryCount + 1)) {
                    try {
                        // The list is sent whole, in one request; the proxy does not split it or
                        // loop over its items.
                        Lanlavik.ServiceModel.SingleChannelCallParameter param1 = new Lanlavik.ServiceModel.SingleChannelCallParameter(listeModeReglement, typeof(System.Collections.Generic.List<ModeReglement>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        return ((Lanlavik.Data.BusinessResult)(this.CallMethod(typeof(IModeReglementService), "SupprimerListeModeReglement", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                                    param1})));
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
                        // The three arguments are wrapped one by one and placed in the array in
                        // the signature's order: typeReglement, perimetreId, domainId. A new
                        // argument would need its own wrapper and a place in that array.
                        Lanlavik.ServiceModel.SingleChannelCallParameter param1 = new Lanlavik.ServiceModel.SingleChannelCallParameter(typeReglement, typeof(TypeReglement), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter param2 = new Lanlavik.ServiceModel.SingleChannelCallParameter(perimetreId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // System.Int32 is the same type as the C# int of domainId.
                        Lanlavik.ServiceModel.SingleChannelCallParameter param3 = new Lanlavik.ServiceModel.SingleChannelCallParameter(domainId, typeof(System.Int32), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // The result is cast to the generic BusinessResult<Guid>, unlike the three
                        // list-writing operations above, which return the non-generic
                        // BusinessResult.
                        return ((Lanlavik.Data.BusinessResult<System.Guid>)(this.CallMethod(typeof(IModeReglementService), "LireIdentifiantModeReglement", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                                    param1,
                                    param2,
                                    param3})));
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
                        // Two wrappers, perimetreId then domainId, in the same order as the
                        // method's parameters.
                        Lanlavik.ServiceModel.SingleChannelCallParameter param1 = new Lanlavik.ServiceModel.SingleChannelCallParameter(perimetreId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter param2 = new Lanlavik.ServiceModel.SingleChannelCallParameter(domainId, typeof(System.Int32), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // The cast expects a BusinessResult carrying a List<ModeReglement>.
                        return ((Lanlavik.Data.BusinessResult<System.Collections.Generic.List<ModeReglement>>)(this.CallMethod(typeof(IModeReglementService), "LireModeReglementPerimetre", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                                    param1,
                                    param2})));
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
                        // The declared type here is List<Guid>, the type of the identifier list
                        // sent, not the ModeReglement items expected back.
                        Lanlavik.ServiceModel.SingleChannelCallParameter param1 = new Lanlavik.ServiceModel.SingleChannelCallParameter(listeModeReglementId, typeof(System.Collections.Generic.List<System.Guid>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        return ((Lanlavik.Data.BusinessResult<System.Collections.Generic.List<ModeReglement>>)(this.CallMethod(typeof(IModeReglementService), "LireModeReglementParId", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                                    param1})));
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
                // Uses the same name string that was given to BeforeCall at the start of this
                // method.
                this.AfterCall("LireModeReglementParId");
            }
        }
    }
}
