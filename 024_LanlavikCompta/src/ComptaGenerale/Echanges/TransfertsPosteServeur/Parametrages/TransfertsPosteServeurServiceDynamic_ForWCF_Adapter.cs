/*
 * Exposes the transfer-server settings service to callers through the
 * ITransfertsPosteServeurService contract by forwarding each operation to the channel that the
 * proxy base class holds as InnerInterface. Every method follows the same path. BeforeCall runs
 * once with the operation name, and the inner call is then attempted in a loop. Any exception goes
 * to OnExceptionCall, which decides from the exception and the attempt index whether the call runs
 * again. AfterCall runs in a finally block, so it is reached once per public call whether the call
 * returns or throws. Arguments and results pass through unchanged.
 */
namespace Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Parametrages {
    
    
    /// <summary>
    /// Gets BeforeCall, AfterCall, OnExceptionCall and InnerInterface from ServiceProxyBase, typed
    /// on the dynamic contract. It also implements the plain service interface, so it can be used
    /// wherever that interface is expected.
    /// </summary>
    public class TransfertsPosteServeurServiceDynamic_ForWCF_Adapter : Lanlavik.ServiceModel.Runtime.Proxies.ServiceProxyBase<ITransfertsPosteServeurServiceDynamic_ForWCF>, ITransfertsPosteServeurService {
        
        /// <summary>
        /// Passes the endpoint configuration name, the configuration file, the client context and
        /// the service provider straight to the base class. This constructor sets up nothing of its
        /// own.
        /// </summary>
        public TransfertsPosteServeurServiceDynamic_ForWCF_Adapter(string endpointConfigurationName, string wcfFileConfig, Lanlavik.ServiceModel.ClientContextBase context, Lanlavik.ServiceModel.ServiceProvider serviceProvider) : 
                base(endpointConfigurationName, wcfFileConfig, context, serviceProvider) {
        }
        
        /// <summary>
        /// Returns whatever the inner channel returns. The result is not inspected, so a failed
        /// BusinessResult comes back to the caller as it is. Only exceptions enter the retry path.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<ServeurTransfert>> ChargerListeServeurTransfert() {
            this.BeforeCall("ChargerListeServeurTransfert");
            // Counts the attempts. The first call runs with attempt 0, and each continue adds one
            // before the next try. After two retries, OnExceptionCall is therefore called with 0,
            // then 1, then 2. The loop has no limit of its own. It ends only when the inner call
            // returns or OnExceptionCall answers false.
            int attempt = 0;
            try {
                for (; true; attempt = (attempt + 1)) {
                    try {
                        Lanlavik.Data.BusinessResult<System.Collections.Generic.List<ServeurTransfert>> ret = this.InnerInterface.ChargerListeServeurTransfert();
                        return ret;
                    }
                    catch (System.Exception e) {
                        // A true answer reruns the same inner call with the same arguments. It
                        // does not re-enter BeforeCall, because BeforeCall sits outside the loop.
                        if (this.OnExceptionCall(e, attempt)) {
                            continue;
                        }
                        // A bare throw rethrows the original exception with its stack trace
                        // intact. The finally block still runs AfterCall before the exception
                        // leaves the method.
                        throw;
                    }
                }
            }
            finally {
                // Runs after a success and after a final exception alike, but only once per public
                // call, however many attempts were made. If BeforeCall itself throws, this block
                // is never reached, because BeforeCall sits before the try.
                this.AfterCall("ChargerListeServeurTransfert");
            }
        }
        
        /// <summary>
        /// Same retry pattern. The mode enum is passed as it is on each attempt.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<ServeurTransfert>> ChargerListeServeurTransfertParModeTransfert(Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Enumerations.ModeTransfertAgence modeTransfert) {
            this.BeforeCall("ChargerListeServeurTransfertParModeTransfert");
            int attempt = 0;
            try {
                for (; true; attempt = (attempt + 1)) {
                    try {
                        Lanlavik.Data.BusinessResult<System.Collections.Generic.List<ServeurTransfert>> ret = this.InnerInterface.ChargerListeServeurTransfertParModeTransfert(modeTransfert);
                        return ret;
                    }
                    catch (System.Exception e) {
                        if (this.OnExceptionCall(e, attempt)) {
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally {
                this.AfterCall("ChargerListeServeurTransfertParModeTransfert");
            }
        }
        
        /// <summary>
        /// Loads the settings for one server by its name, which is forwarded unchanged on every
        /// attempt.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<ServeurTransfert> ChargerParametrageServeurTransfert(string nomServeur) {
            this.BeforeCall("ChargerParametrageServeurTransfert");
            int attempt = 0;
            try {
                for (; true; attempt = (attempt + 1)) {
                    try {
                        Lanlavik.Data.BusinessResult<ServeurTransfert> ret = this.InnerInterface.ChargerParametrageServeurTransfert(nomServeur);
                        return ret;
                    }
                    catch (System.Exception e) {
                        if (this.OnExceptionCall(e, attempt)) {
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally {
                this.AfterCall("ChargerParametrageServeurTransfert");
            }
        }
        
        /// <summary>
        /// Sends the added, modified and deleted servers in one inner call. Deleted servers are
        /// identified by name only. On a retry, the same enumerables are passed again, so a lazily
        /// evaluated sequence would be enumerated again by the inner call.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<string>> EnregistrerListeServeurTransfert(System.Collections.Generic.IEnumerable<ServeurTransfert> listeServeurAjoutes, System.Collections.Generic.IEnumerable<ServeurTransfert> listeServeurModifies, System.Collections.Generic.IEnumerable<string> listeServeurSupprimes) {
            this.BeforeCall("EnregistrerListeServeurTransfert");
            int attempt = 0;
            try {
                for (; true; attempt = (attempt + 1)) {
                    try {
                        Lanlavik.Data.BusinessResult<System.Collections.Generic.List<string>> ret = this.InnerInterface.EnregistrerListeServeurTransfert(listeServeurAjoutes, listeServeurModifies, listeServeurSupprimes);
                        return ret;
                    }
                    catch (System.Exception e) {
                        if (this.OnExceptionCall(e, attempt)) {
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally {
                this.AfterCall("EnregistrerListeServeurTransfert");
            }
        }
        
        /// <summary>
        /// Same pattern. The boolean inside the result comes straight from the inner service.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<bool> ModifierServeurTransfert(ServeurTransfert serveurTransfert) {
            this.BeforeCall("ModifierServeurTransfert");
            int attempt = 0;
            try {
                for (; true; attempt = (attempt + 1)) {
                    try {
                        Lanlavik.Data.BusinessResult<bool> ret = this.InnerInterface.ModifierServeurTransfert(serveurTransfert);
                        return ret;
                    }
                    catch (System.Exception e) {
                        if (this.OnExceptionCall(e, attempt)) {
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally {
                this.AfterCall("ModifierServeurTransfert");
            }
        }
        
        /// <summary>
        /// Returns a non-generic BusinessResult, so the caller gets only the outcome of the save
        /// and no data.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult EnregistrerCaracteristiquesServeurTransfert(ServeurTransfert serveur) {
            this.BeforeCall("EnregistrerCaracteristiquesServeurTransfert");
            int attempt = 0;
            try {
                for (; true; attempt = (attempt + 1)) {
                    try {
                        Lanlavik.Data.BusinessResult ret = this.InnerInterface.EnregistrerCaracteristiquesServeurTransfert(serveur);
                        return ret;
                    }
                    catch (System.Exception e) {
                        if (this.OnExceptionCall(e, attempt)) {
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally {
                this.AfterCall("EnregistrerCaracteristiquesServeurTransfert");
            }
        }
        
        /// <summary>
        /// Loads the site-to-server links through the same BeforeCall, retry and AfterCall path.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<LienSiteServeur>> ChargerListeLienSiteServeur() {
            this.BeforeCall("ChargerListeLienSiteServeur");
            int attempt = 0;
            try {
                for (; true; attempt = (attempt + 1)) {
                    try {
                        Lanlavik.Data.BusinessResult<System.Collections.Generic.List<LienSiteServeur>> ret = this.InnerInterface.ChargerListeLienSiteServeur();
                        return ret;
                    }
                    catch (System.Exception e) {
                        if (this.OnExceptionCall(e, attempt)) {
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally {
                this.AfterCall("ChargerListeLienSiteServeur");
            }
        }
        
        /// <summary>
        /// Saves the whole set of site-server links in one inner call. A retry resends the same
        /// collection.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult EnregistrerListeLienSiteServeur(System.Collections.Generic.IEnumerable<LienSiteServeur> liensSiteServeur) {
            this.BeforeCall("EnregistrerListeLienSiteServeur");
            int attempt = 0;
            try {
                for (; true; attempt = (attempt + 1)) {
                    try {
                        Lanlavik.Data.BusinessResult ret = this.InnerInterface.EnregistrerListeLienSiteServeur(liensSiteServeur);
                        return ret;
                    }
                    catch (System.Exception e) {
                        if (this.OnExceptionCall(e, attempt)) {
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally {
                this.AfterCall("EnregistrerListeLienSiteServeur");
            }
        }
        
        /// <summary>
        /// Loads the transfer parameters for the workstation name given, forwarding it unchanged.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<TransfPSParam> ChargerParamTransfPS(string nomPoste) {
            this.BeforeCall("ChargerParamTransfPS");
            int attempt = 0;
            try {
                for (; true; attempt = (attempt + 1)) {
                    try {
                        Lanlavik.Data.BusinessResult<TransfPSParam> ret = this.InnerInterface.ChargerParamTransfPS(nomPoste);
                        return ret;
                    }
                    catch (System.Exception e) {
                        if (this.OnExceptionCall(e, attempt)) {
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally {
                this.AfterCall("ChargerParamTransfPS");
            }
        }
        
        /// <summary>
        /// Saves a parameters object and returns only a non-generic outcome.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult EnregistrerParamTransfPS(TransfPSParam parametres) {
            this.BeforeCall("EnregistrerParamTransfPS");
            int attempt = 0;
            try {
                for (; true; attempt = (attempt + 1)) {
                    try {
                        Lanlavik.Data.BusinessResult ret = this.InnerInterface.EnregistrerParamTransfPS(parametres);
                        return ret;
                    }
                    catch (System.Exception e) {
                        if (this.OnExceptionCall(e, attempt)) {
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally {
                this.AfterCall("EnregistrerParamTransfPS");
            }
        }
        
        /// <summary>
        /// Takes no argument and returns the collaborative parameters object wrapped in a
        /// BusinessResult.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<TransPSParamCollaboratif> ChargerParamCollaboratif() {
            this.BeforeCall("ChargerParamCollaboratif");
            int attempt = 0;
            try {
                for (; true; attempt = (attempt + 1)) {
                    try {
                        Lanlavik.Data.BusinessResult<TransPSParamCollaboratif> ret = this.InnerInterface.ChargerParamCollaboratif();
                        return ret;
                    }
                    catch (System.Exception e) {
                        if (this.OnExceptionCall(e, attempt)) {
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally {
                this.AfterCall("ChargerParamCollaboratif");
            }
        }
    }
}
