#pragma warning disable 1591

namespace Lanlavik.EInvoicing.Contracts {
    
    
    /// <summary>
    ///Client adapter placé explicitement dans l'espace de nom ... pour la dynamique asynch
    ///</summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.IwSoa.Tools.ProxiesGenerator", "20.70.10.0")]
    public class PlateformeInfosEntrepriseServiceDynamic_ForWCF_Adapter : global::Lanlavik.ServiceModel.Runtime.Proxies.ServiceProxyBase<global::Lanlavik.EInvoicing.Contracts.IPlateformeInfosEntrepriseServiceDynamic_ForWCF>, global::Lanlavik.EInvoicing.Contracts.IPlateformeInfosEntrepriseService {
        
        /// <summary>
        /// Holds no state itself: the endpoint configuration name, the WCF configuration file, the
        /// client context and the service provider all go unchanged to ServiceProxyBase, which
        /// supplies the InnerInterface that every method below calls.
        /// </summary>
        public PlateformeInfosEntrepriseServiceDynamic_ForWCF_Adapter(string endpointConfigurationName, string wcfFileConfig, global::Lanlavik.ServiceModel.ClientContextBase context, global::Lanlavik.ServiceModel.ServiceProvider serviceProvider) : 
                base(endpointConfigurationName, wcfFileConfig, context, serviceProvider) {
        }
        
        #region impl de IPlateformeInfosEntrepriseService
        
        /// <summary>
        /// Returns the platform information for one company id, taken from the inner interface's
        /// Lire. BeforeCall runs before the try, so if it throws, AfterCall is never reached. Once
        /// BeforeCall has run, the finally block makes AfterCall run exactly once, whether the call
        /// returns or the last exception escapes.
        /// </summary>
        public virtual global::Lanlavik.Data.BusinessResult<global::Lanlavik.EInvoicing.Entities.Plateforme.PlateformeInfosEntreprise> Lire(global::System.Guid entrepriseId) {
            this.BeforeCall("Lire");
            try {
                // Counts the failures of this one public call and is passed to OnExceptionCall,
                // which receives 0 for the first failure, 1 for the second, and so on. It starts
                // again at 0 on every new call.
                int retryCpt = 0;
                // The loop has no limit of its own. It ends only when the inner call returns or
                // when OnExceptionCall declines a retry and the exception is rethrown. Example:
                // the first attempt throws, OnExceptionCall(e, 0) returns true, retryCpt becomes
                // 1, the second attempt succeeds, and its result is returned with AfterCall run
                // once.
                for (; ; ) {
                    try {
                       return this.InnerInterface.Lire(entrepriseId);     
                    }
                    catch (global::System.Exception e) {
                        // A true result means retry: the counter goes up and the loop repeats the
                        // same inner call with the same arguments. A false result falls through to
                        // the rethrow below.
                        if (this.OnExceptionCall(e, retryCpt)) {
                           retryCpt++;
                        }
                        else {
                            // A bare throw rethrows the caught exception with its original stack
                            // trace, so the caller sees the inner failure and not one raised by
                            // this adapter.
                            throw;
                        }
                    }
                }
            }
            finally {
                // This literal must stay identical to the one passed to BeforeCall. The method
                // name appears only as strings, so renaming the method means editing both.
                this.AfterCall("Lire");
            }
        }
        
        /// <summary>
        /// Saves the given platform information through the inner interface and returns a
        /// BusinessResult that carries no payload. It uses the same single BeforeCall/AfterCall
        /// bracket and the same retry loop as Lire.
        /// </summary>
        public virtual global::Lanlavik.Data.BusinessResult Enregistrer(global::Lanlavik.EInvoicing.Entities.Plateforme.PlateformeInfosEntreprise plateformeInfosEntreprise) {
            this.BeforeCall("Enregistrer");
            try {
                int retryCpt = 0;
                for (; ; ) {
                    try {
                       return this.InnerInterface.Enregistrer(plateformeInfosEntreprise);     
                    }
                    catch (global::System.Exception e) {
                        // A retry sends the save again. Whether repeating it is acceptable is
                        // decided only by OnExceptionCall, from the exception and the number of
                        // earlier failures.
                        if (this.OnExceptionCall(e, retryCpt)) {
                           retryCpt++;
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("Enregistrer");
            }
        }
        
        /// <summary>
        /// Deletes the platform information for a company id through the inner interface, with the
        /// same bracket and retry loop. The result is a payload-free BusinessResult.
        /// </summary>
        public virtual global::Lanlavik.Data.BusinessResult Supprimer(global::System.Guid entrepriseId) {
            this.BeforeCall("Supprimer");
            try {
                int retryCpt = 0;
                for (; ; ) {
                    try {
                       return this.InnerInterface.Supprimer(entrepriseId);     
                    }
                    catch (global::System.Exception e) {
                        if (this.OnExceptionCall(e, retryCpt)) {
                           retryCpt++;
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("Supprimer");
            }
        }
        #endregion
    }
    
    /// <summary>
    ///Client adapter pour la dynamique + Gestion des override SOA
    ///</summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.IwSoa.Tools.ProxiesGenerator", "20.70.10.0")]
    public class PlateformeInfosEntrepriseService_Adapter : global::Lanlavik.ServiceModel.Runtime.Proxies.StandardServiceStubBase<global::Lanlavik.EInvoicing.Contracts.IPlateformeInfosEntrepriseService>, global::Lanlavik.EInvoicing.Contracts.IPlateformeInfosEntrepriseServiceDynamic_ForWCF {
        
        #region impl de IPlateformeInfosEntrepriseService
        
        /// <summary>
        /// Works in the opposite direction to the first adapter: it fulfils the WCF-facing contract
        /// by calling the plain service interface held by StandardServiceStubBase. Together the two
        /// adapters let a call cross between the two contracts either way, with identical
        /// signatures on both sides.
        /// </summary>
        public virtual global::Lanlavik.Data.BusinessResult<global::Lanlavik.EInvoicing.Entities.Plateforme.PlateformeInfosEntreprise> Lire(global::System.Guid entrepriseId) {
            this.BeforeCall("Lire");
            try {
                // Same failure counter as in the other adapter. Each public call starts at zero,
                // so retries from one call never count against another.
                int retryCpt = 0;
                for (; ; ) {
                    try {
                       return this.InnerInterface.Lire(entrepriseId);     
                    }
                    catch (global::System.Exception e) {
                        // OnExceptionCall is reached for any exception type, since the catch takes
                        // System.Exception. Every retry decision is therefore made in that
                        // base-class hook.
                        if (this.OnExceptionCall(e, retryCpt)) {
                           retryCpt++;
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                // Runs after the final outcome, not after each attempt. Three failed attempts
                // followed by a success still produce one BeforeCall and one AfterCall.
                this.AfterCall("Lire");
            }
        }
        
        /// <summary>
        /// Forwards the save to the plain interface and returns its payload-free BusinessResult,
        /// bracketed and retried like Lire.
        /// </summary>
        public virtual global::Lanlavik.Data.BusinessResult Enregistrer(global::Lanlavik.EInvoicing.Entities.Plateforme.PlateformeInfosEntreprise plateformeInfosEntreprise) {
            this.BeforeCall("Enregistrer");
            try {
                int retryCpt = 0;
                for (; ; ) {
                    try {
                       return this.InnerInterface.Enregistrer(plateformeInfosEntreprise);     
                    }
                    catch (global::System.Exception e) {
                        if (this.OnExceptionCall(e, retryCpt)) {
                           retryCpt++;
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                // Must match the "Enregistrer" literal given to BeforeCall above. Both are plain
                // strings that the compiler does not check.
                this.AfterCall("Enregistrer");
            }
        }
        
        /// <summary>
        /// Forwards the delete by company id to the plain interface, with the same bracket and
        /// retry loop.
        /// </summary>
        public virtual global::Lanlavik.Data.BusinessResult Supprimer(global::System.Guid entrepriseId) {
            this.BeforeCall("Supprimer");
            try {
                int retryCpt = 0;
                for (; ; ) {
                    try {
                       return this.InnerInterface.Supprimer(entrepriseId);     
                    }
                    catch (global::System.Exception e) {
                        if (this.OnExceptionCall(e, retryCpt)) {
                           retryCpt++;
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                // Runs even when the delete fails for good, so any bookkeeping started by
                // BeforeCall is closed on both paths.
                this.AfterCall("Supprimer");
            }
        }
        #endregion
    }
    
    /// <summary>
    ///Client proxy on a singlechannel connection pour IPlateformeInfosEntrepriseService
    ///</summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.IwSoa.Tools.ProxiesGenerator", "20.70.10.0")]
    public class IPlateformeInfosEntrepriseService_Proxy : global::Lanlavik.ServiceModel.Runtime.Proxies.SingleChannelProxyBase, global::Lanlavik.EInvoicing.Contracts.IPlateformeInfosEntrepriseService {
        
        /// <summary>
        /// Receives the SingleChannelCaller that carries the calls, along with the service provider
        /// and client context, and hands all three to SingleChannelProxyBase, whose CallMethod
        /// every method below depends on.
        /// </summary>
        public IPlateformeInfosEntrepriseService_Proxy(global::Lanlavik.ServiceModel.SingleChannelCaller caller, global::Lanlavik.ServiceModel.ServiceProvider serviceProvider, global::Lanlavik.ServiceModel.ClientContextBase clientContext) : 
                base(caller, serviceProvider, clientContext) {
        }
        
        #region méthodes de IPlateformeInfosEntrepriseService
        
        /// <summary>
        /// Reads platform information by sending a named call over the single channel instead of
        /// calling an interface. The BeforeCall/AfterCall bracket and the retry loop are the same
        /// as in the adapters.
        /// </summary>
        public virtual global::Lanlavik.Data.BusinessResult<global::Lanlavik.EInvoicing.Entities.Plateforme.PlateformeInfosEntreprise> Lire(global::System.Guid entrepriseId) {
            this.BeforeCall("Lire");
            try {
                int retryCpt = 0;
                for (; ; ) {
                    try {
                       // Wraps the argument with its declared type and the None modifier. The
                       // wrapper is built inside the try, so each retry creates a fresh one.
                       global::Lanlavik.ServiceModel.SingleChannelCallParameter callParameter_0 = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(entrepriseId, typeof(System.Guid), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                       // Dispatches by interface type plus the method name as a string, so the
                       // literal must match the contract method exactly. The object that comes
                       // back is cast to the typed result. A result of any other type throws
                       // InvalidCastException inside the try and goes through OnExceptionCall like
                       // any other failure, while a null result passes the cast and is returned as
                       // null.
                       return (global::Lanlavik.Data.BusinessResult<global::Lanlavik.EInvoicing.Entities.Plateforme.PlateformeInfosEntreprise>)this.CallMethod(typeof(global::Lanlavik.EInvoicing.Contracts.IPlateformeInfosEntrepriseService), "Lire", callParameter_0);                                            
                    }
                    catch (global::System.Exception e) {
                        if (this.OnExceptionCall(e, retryCpt)) {
                           retryCpt++;
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                // The literal is the same as the one sent to CallMethod and BeforeCall. All three
                // must change together if the contract method is renamed.
                this.AfterCall("Lire");
            }
        }
        
        /// <summary>
        /// Sends the save over the single channel with one wrapped argument and casts the answer to
        /// the non-generic BusinessResult.
        /// </summary>
        public virtual global::Lanlavik.Data.BusinessResult Enregistrer(global::Lanlavik.EInvoicing.Entities.Plateforme.PlateformeInfosEntreprise plateformeInfosEntreprise) {
            this.BeforeCall("Enregistrer");
            try {
                int retryCpt = 0;
                for (; ; ) {
                    try {
                       // The declared type passed here is the entity type of the parameter, not
                       // the runtime type of the object.
                       global::Lanlavik.ServiceModel.SingleChannelCallParameter callParameter_0 = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(plateformeInfosEntreprise, typeof(global::Lanlavik.EInvoicing.Entities.Plateforme.PlateformeInfosEntreprise), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                       // The cast targets the non-generic BusinessResult, matching the contract's
                       // return type. A mismatched answer fails inside the try and goes through
                       // the retry decision.
                       return (global::Lanlavik.Data.BusinessResult)this.CallMethod(typeof(global::Lanlavik.EInvoicing.Contracts.IPlateformeInfosEntrepriseService), "Enregistrer", callParameter_0);                                            
                    }
                    catch (global::System.Exception e) {
                        if (this.OnExceptionCall(e, retryCpt)) {
                           retryCpt++;
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("Enregistrer");
            }
        }
        
        /// <summary>
        /// Sends the delete by company id over the single channel, following the same wrap,
        /// dispatch and cast steps as Lire.
        /// </summary>
        public virtual global::Lanlavik.Data.BusinessResult Supprimer(global::System.Guid entrepriseId) {
            this.BeforeCall("Supprimer");
            try {
                int retryCpt = 0;
                for (; ; ) {
                    try {
                       global::Lanlavik.ServiceModel.SingleChannelCallParameter callParameter_0 = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(entrepriseId, typeof(System.Guid), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                       // The method name and interface type identify the remote operation. The id
                       // travels only inside callParameter_0.
                       return (global::Lanlavik.Data.BusinessResult)this.CallMethod(typeof(global::Lanlavik.EInvoicing.Contracts.IPlateformeInfosEntrepriseService), "Supprimer", callParameter_0);                                            
                    }
                    catch (global::System.Exception e) {
                        if (this.OnExceptionCall(e, retryCpt)) {
                           retryCpt++;
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                // Closes the bracket opened by BeforeCall("Supprimer") exactly once per public
                // call.
                this.AfterCall("Supprimer");
            }
        }
        #endregion
    }
}

namespace Lanlavik.EInvoicing.Contracts.Cecurity {
    
    
    /// <summary>
    ///Client adapter placé explicitement dans l'espace de nom ... pour la dynamique asynch
    ///</summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.IwSoa.Tools.ProxiesGenerator", "20.70.10.0")]
    public class CecurityCreationCompteServiceDynamic_ForWCF_Adapter : global::Lanlavik.ServiceModel.Runtime.Proxies.ServiceProxyBase<global::Lanlavik.EInvoicing.Contracts.Cecurity.ICecurityCreationCompteServiceDynamic_ForWCF>, global::Lanlavik.EInvoicing.Contracts.Cecurity.ICecurityCreationCompteService {
        
        /// <summary>
        /// A pass-through constructor like the one in the first adapter: the base class owns the
        /// endpoint setup and the InnerInterface used below.
        /// </summary>
        public CecurityCreationCompteServiceDynamic_ForWCF_Adapter(string endpointConfigurationName, string wcfFileConfig, global::Lanlavik.ServiceModel.ClientContextBase context, global::Lanlavik.ServiceModel.ServiceProvider serviceProvider) : 
                base(endpointConfigurationName, wcfFileConfig, context, serviceProvider) {
        }
        
        #region impl de ICecurityCreationCompteService
        
        /// <summary>
        /// Forwards the account-creation request, made of a user list, a siret string and a company
        /// id, to the WCF-facing interface and returns the typed summary result. A retry resends
        /// the whole user list.
        /// </summary>
        public virtual global::Lanlavik.Data.BusinessResult<global::Lanlavik.EInvoicing.Entities.Cecurity.SyntheseCreationCompteCecurity> CreationCompteCecurity(global::System.Collections.Generic.List<global::Lanlavik.Progiciel.Data.Domain.User> users, string siret, global::System.Guid entrepriseId) {
            this.BeforeCall("CreationCompteCecurity");
            try {
                int retryCpt = 0;
                for (; ; ) {
                    try {
                       return this.InnerInterface.CreationCompteCecurity(users, siret, entrepriseId);     
                    }
                    catch (global::System.Exception e) {
                        // Every retry repeats the whole creation request for all users. No partial
                        // progress is tracked here between attempts.
                        if (this.OnExceptionCall(e, retryCpt)) {
                           retryCpt++;
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                // Runs once after the final outcome, whether success or rethrow, with the same
                // name string as BeforeCall.
                this.AfterCall("CreationCompteCecurity");
            }
        }
        #endregion
    }
    
    /// <summary>
    ///Client adapter pour la dynamique + Gestion des override SOA
    ///</summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.IwSoa.Tools.ProxiesGenerator", "20.70.10.0")]
    public class CecurityCreationCompteService_Adapter : global::Lanlavik.ServiceModel.Runtime.Proxies.StandardServiceStubBase<global::Lanlavik.EInvoicing.Contracts.Cecurity.ICecurityCreationCompteService>, global::Lanlavik.EInvoicing.Contracts.Cecurity.ICecurityCreationCompteServiceDynamic_ForWCF {
        
        #region impl de ICecurityCreationCompteService
        
        /// <summary>
        /// The reverse adapter for account creation: it satisfies the WCF-facing contract by
        /// calling the plain interface with the three arguments unchanged.
        /// </summary>
        public virtual global::Lanlavik.Data.BusinessResult<global::Lanlavik.EInvoicing.Entities.Cecurity.SyntheseCreationCompteCecurity> CreationCompteCecurity(global::System.Collections.Generic.List<global::Lanlavik.Progiciel.Data.Domain.User> users, string siret, global::System.Guid entrepriseId) {
            this.BeforeCall("CreationCompteCecurity");
            try {
                int retryCpt = 0;
                for (; ; ) {
                    try {
                       return this.InnerInterface.CreationCompteCecurity(users, siret, entrepriseId);     
                    }
                    catch (global::System.Exception e) {
                        if (this.OnExceptionCall(e, retryCpt)) {
                           retryCpt++;
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                // The name literal must match BeforeCall's. Nothing links either string to the
                // method name at compile time.
                this.AfterCall("CreationCompteCecurity");
            }
        }
        #endregion
    }
    
    /// <summary>
    ///Client proxy on a singlechannel connection pour ICecurityCreationCompteService
    ///</summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.IwSoa.Tools.ProxiesGenerator", "20.70.10.0")]
    public class ICecurityCreationCompteService_Proxy : global::Lanlavik.ServiceModel.Runtime.Proxies.SingleChannelProxyBase, global::Lanlavik.EInvoicing.Contracts.Cecurity.ICecurityCreationCompteService {
        
        /// <summary>
        /// Stores nothing itself; the caller, provider and context go to SingleChannelProxyBase for
        /// CallMethod to use.
        /// </summary>
        public ICecurityCreationCompteService_Proxy(global::Lanlavik.ServiceModel.SingleChannelCaller caller, global::Lanlavik.ServiceModel.ServiceProvider serviceProvider, global::Lanlavik.ServiceModel.ClientContextBase clientContext) : 
                base(caller, serviceProvider, clientContext) {
        }
        
        #region méthodes de ICecurityCreationCompteService
        
        /// <summary>
        /// Sends account creation over the single channel as three wrapped arguments and casts the
        /// answer to the generic summary result.
        /// </summary>
        public virtual global::Lanlavik.Data.BusinessResult<global::Lanlavik.EInvoicing.Entities.Cecurity.SyntheseCreationCompteCecurity> CreationCompteCecurity(global::System.Collections.Generic.List<global::Lanlavik.Progiciel.Data.Domain.User> users, string siret, global::System.Guid entrepriseId) {
            this.BeforeCall("CreationCompteCecurity");
            try {
                int retryCpt = 0;
                for (; ; ) {
                    try {
                       // The declared type is the generic List of User, matching the contract
                       // parameter, and the modifier None marks it as a plain input.
                       global::Lanlavik.ServiceModel.SingleChannelCallParameter callParameter_0 = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(users, typeof(System.Collections.Generic.List<Lanlavik.Progiciel.Data.Domain.User>), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                       global::Lanlavik.ServiceModel.SingleChannelCallParameter callParameter_1 = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(siret, typeof(string), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                       global::Lanlavik.ServiceModel.SingleChannelCallParameter callParameter_2 = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(entrepriseId, typeof(System.Guid), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                       // The wrappers are passed in declaration order: users, then siret, then
                       // entrepriseId. Reordering them would no longer line up with the contract
                       // method that the name string selects.
                       return (global::Lanlavik.Data.BusinessResult<global::Lanlavik.EInvoicing.Entities.Cecurity.SyntheseCreationCompteCecurity>)this.CallMethod(typeof(global::Lanlavik.EInvoicing.Contracts.Cecurity.ICecurityCreationCompteService), "CreationCompteCecurity", callParameter_0, callParameter_1, callParameter_2);                                            
                    }
                    catch (global::System.Exception e) {
                        if (this.OnExceptionCall(e, retryCpt)) {
                           retryCpt++;
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                // Runs once after success or after the final rethrow, whatever the number of
                // attempts.
                this.AfterCall("CreationCompteCecurity");
            }
        }
        #endregion
    }
    
    /// <summary>
    ///Client adapter placé explicitement dans l'espace de nom ... pour la dynamique asynch
    ///</summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.IwSoa.Tools.ProxiesGenerator", "20.70.10.0")]
    public class CecurityUserServiceDynamic_ForWCF_Adapter : global::Lanlavik.ServiceModel.Runtime.Proxies.ServiceProxyBase<global::Lanlavik.EInvoicing.Contracts.Cecurity.ICecurityUserServiceDynamic_ForWCF>, global::Lanlavik.EInvoicing.Contracts.Cecurity.ICecurityUserService {
        
        /// <summary>
        /// A pass-through constructor like the others: endpoint name, configuration file, context
        /// and provider go to ServiceProxyBase.
        /// </summary>
        public CecurityUserServiceDynamic_ForWCF_Adapter(string endpointConfigurationName, string wcfFileConfig, global::Lanlavik.ServiceModel.ClientContextBase context, global::Lanlavik.ServiceModel.ServiceProvider serviceProvider) : 
                base(endpointConfigurationName, wcfFileConfig, context, serviceProvider) {
        }
        
        #region impl de ICecurityUserService
        
        /// <summary>
        /// Creates a user for a customer id and returns the new user's Guid inside a
        /// BusinessResult. A retry after a failure issues the creation again.
        /// </summary>
        public virtual global::Lanlavik.Data.BusinessResult<global::System.Guid> CreerUserPourCustomer(global::System.Guid customerId, global::Lanlavik.Progiciel.Data.Domain.User user) {
            this.BeforeCall("CreerUserPourCustomer");
            try {
                int retryCpt = 0;
                for (; ; ) {
                    try {
                       return this.InnerInterface.CreerUserPourCustomer(customerId, user);     
                    }
                    catch (global::System.Exception e) {
                        // Retrying a create can repeat work if the first attempt failed after
                        // taking effect. Only OnExceptionCall decides whether that risk is taken.
                        if (this.OnExceptionCall(e, retryCpt)) {
                           retryCpt++;
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("CreerUserPourCustomer");
            }
        }
        
        /// <summary>
        /// Unlike its siblings this returns a Task, but the method is not async. The try only
        /// catches exceptions thrown while the inner call is producing the Task. A Task that faults
        /// later is returned untouched, with no retry, and AfterCall runs as soon as the Task is
        /// handed back, possibly before the work has finished.
        /// </summary>
        public virtual global::System.Threading.Tasks.Task<global::Lanlavik.Data.BusinessResult<global::Lanlavik.EInvoicing.Entities.Cecurity.User.GetUserDto>> ObtenirCecurityUser(global::System.Guid customerId, global::Lanlavik.Progiciel.Data.Domain.User user) {
            this.BeforeCall("ObtenirCecurityUser");
            try {
                int retryCpt = 0;
                for (; ; ) {
                    try {
                       // Only a synchronous throw from this call reaches the catch. Faults stored
                       // in the returned Task bypass OnExceptionCall.
                       return this.InnerInterface.ObtenirCecurityUser(customerId, user);     
                    }
                    catch (global::System.Exception e) {
                        if (this.OnExceptionCall(e, retryCpt)) {
                           retryCpt++;
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("ObtenirCecurityUser");
            }
        }
        
        /// <summary>
        /// Looks a user up by email string alone, with no customer id, and returns the same user
        /// DTO type as ObtenirCecurityUser, but synchronously.
        /// </summary>
        public virtual global::Lanlavik.Data.BusinessResult<global::Lanlavik.EInvoicing.Entities.Cecurity.User.GetUserDto> ObtenirCecurityUserParEmail(string email) {
            this.BeforeCall("ObtenirCecurityUserParEmail");
            try {
                int retryCpt = 0;
                for (; ; ) {
                    try {
                       return this.InnerInterface.ObtenirCecurityUserParEmail(email);     
                    }
                    catch (global::System.Exception e) {
                        if (this.OnExceptionCall(e, retryCpt)) {
                           retryCpt++;
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("ObtenirCecurityUserParEmail");
            }
        }
        
        /// <summary>
        /// Takes two subscription ids as strings, one for purchase and one for sales, and returns
        /// the users linked to them as a single result object.
        /// </summary>
        public virtual global::Lanlavik.Data.BusinessResult<global::Lanlavik.EInvoicing.Entities.Cecurity.Subscription.UtilisateursAbonnementsCecurity> ObtenirUtilisateursAbonnements(string abonnementAchatId, string abonnementVenteId) {
            this.BeforeCall("ObtenirUtilisateursAbonnements");
            try {
                int retryCpt = 0;
                for (; ; ) {
                    try {
                       return this.InnerInterface.ObtenirUtilisateursAbonnements(abonnementAchatId, abonnementVenteId);     
                    }
                    catch (global::System.Exception e) {
                        if (this.OnExceptionCall(e, retryCpt)) {
                           retryCpt++;
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("ObtenirUtilisateursAbonnements");
            }
        }
        
        /// <summary>
        /// Attaches a user to a subscription using Guid ids and a subscription type string. The
        /// matching detach below takes both ids as strings instead, so callers must convert between
        /// the two forms.
        /// </summary>
        public virtual global::Lanlavik.Data.BusinessResult AttacherUtilisateurAbonnement(global::System.Guid abonnementId, global::System.Guid utilisateurCecurityId, string typeAbonnement) {
            this.BeforeCall("AttacherUtilisateurAbonnement");
            try {
                int retryCpt = 0;
                for (; ; ) {
                    try {
                       return this.InnerInterface.AttacherUtilisateurAbonnement(abonnementId, utilisateurCecurityId, typeAbonnement);     
                    }
                    catch (global::System.Exception e) {
                        // A retried attach repeats the same three arguments. The counter only
                        // tells OnExceptionCall how many attempts have already failed.
                        if (this.OnExceptionCall(e, retryCpt)) {
                           retryCpt++;
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("AttacherUtilisateurAbonnement");
            }
        }
        
        /// <summary>
        /// Detaches a user from a subscription using string ids, with no type argument, and returns
        /// a payload-free BusinessResult.
        /// </summary>
        public virtual global::Lanlavik.Data.BusinessResult DetacherUtilisateurAbonnement(string abonnementId, string utilisateurCecurityId) {
            this.BeforeCall("DetacherUtilisateurAbonnement");
            try {
                int retryCpt = 0;
                for (; ; ) {
                    try {
                       return this.InnerInterface.DetacherUtilisateurAbonnement(abonnementId, utilisateurCecurityId);     
                    }
                    catch (global::System.Exception e) {
                        if (this.OnExceptionCall(e, retryCpt)) {
                           retryCpt++;
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                // Closes the bracket for the detach call once, after the final outcome.
                this.AfterCall("DetacherUtilisateurAbonnement");
            }
        }
        #endregion
    }
    
    /// <summary>
    ///Client adapter pour la dynamique + Gestion des override SOA
    ///</summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.IwSoa.Tools.ProxiesGenerator", "20.70.10.0")]
    public class CecurityUserService_Adapter : global::Lanlavik.ServiceModel.Runtime.Proxies.StandardServiceStubBase<global::Lanlavik.EInvoicing.Contracts.Cecurity.ICecurityUserService>, global::Lanlavik.EInvoicing.Contracts.Cecurity.ICecurityUserServiceDynamic_ForWCF {
        
        #region impl de ICecurityUserService
        
        /// <summary>
        /// The reverse adapter for user creation: it fulfils the WCF-facing contract by calling the
        /// plain interface and returning its Guid result.
        /// </summary>
        public virtual global::Lanlavik.Data.BusinessResult<global::System.Guid> CreerUserPourCustomer(global::System.Guid customerId, global::Lanlavik.Progiciel.Data.Domain.User user) {
            this.BeforeCall("CreerUserPourCustomer");
            try {
                int retryCpt = 0;
                for (; ; ) {
                    try {
                       return this.InnerInterface.CreerUserPourCustomer(customerId, user);     
                    }
                    catch (global::System.Exception e) {
                        if (this.OnExceptionCall(e, retryCpt)) {
                           retryCpt++;
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("CreerUserPourCustomer");
            }
        }
        
        /// <summary>
        /// The same Task caveat as the other adapter applies: only exceptions thrown while the Task
        /// is obtained are retried, and AfterCall runs before the Task necessarily completes.
        /// </summary>
        public virtual global::System.Threading.Tasks.Task<global::Lanlavik.Data.BusinessResult<global::Lanlavik.EInvoicing.Entities.Cecurity.User.GetUserDto>> ObtenirCecurityUser(global::System.Guid customerId, global::Lanlavik.Progiciel.Data.Domain.User user) {
            this.BeforeCall("ObtenirCecurityUser");
            try {
                int retryCpt = 0;
                for (; ; ) {
                    try {
                       // The Task is returned as soon as the inner call gives it back. Nothing
                       // here awaits it.
                       return this.InnerInterface.ObtenirCecurityUser(customerId, user);     
                    }
                    catch (global::System.Exception e) {
                        if (this.OnExceptionCall(e, retryCpt)) {
                           retryCpt++;
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("ObtenirCecurityUser");
            }
        }
        
        /// <summary>
        /// Forwards the email lookup to the plain interface, with the usual bracket and retry loop.
        /// </summary>
        public virtual global::Lanlavik.Data.BusinessResult<global::Lanlavik.EInvoicing.Entities.Cecurity.User.GetUserDto> ObtenirCecurityUserParEmail(string email) {
            this.BeforeCall("ObtenirCecurityUserParEmail");
            try {
                int retryCpt = 0;
                for (; ; ) {
                    try {
                       return this.InnerInterface.ObtenirCecurityUserParEmail(email);     
                    }
                    catch (global::System.Exception e) {
                        if (this.OnExceptionCall(e, retryCpt)) {
                           retryCpt++;
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("ObtenirCecurityUserParEmail");
            }
        }
        
        /// <summary>
        /// Forwards the lookup of users for the purchase and sales subscription ids to the plain
        /// interface.
        /// </summary>
        public virtual global::Lanlavik.Data.BusinessResult<global::Lanlavik.EInvoicing.Entities.Cecurity.Subscription.UtilisateursAbonnementsCecurity> ObtenirUtilisateursAbonnements(string abonnementAchatId, string abonnementVenteId) {
            this.BeforeCall("ObtenirUtilisateursAbonnements");
            try {
                int retryCpt = 0;
                for (; ; ) {
                    try {
                       return this.InnerInterface.ObtenirUtilisateursAbonnements(abonnementAchatId, abonnementVenteId);     
                    }
                    catch (global::System.Exception e) {
                        if (this.OnExceptionCall(e, retryCpt)) {
                           retryCpt++;
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("ObtenirUtilisateursAbonnements");
            }
        }
        
        /// <summary>
        /// Forwards the attach, with two Guids and a type string, to the plain interface. The
        /// argument types are the same as in the other adapter, so the two stay interchangeable.
        /// </summary>
        public virtual global::Lanlavik.Data.BusinessResult AttacherUtilisateurAbonnement(global::System.Guid abonnementId, global::System.Guid utilisateurCecurityId, string typeAbonnement) {
            this.BeforeCall("AttacherUtilisateurAbonnement");
            try {
                int retryCpt = 0;
                for (; ; ) {
                    try {
                       return this.InnerInterface.AttacherUtilisateurAbonnement(abonnementId, utilisateurCecurityId, typeAbonnement);     
                    }
                    catch (global::System.Exception e) {
                        if (this.OnExceptionCall(e, retryCpt)) {
                           retryCpt++;
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("AttacherUtilisateurAbonnement");
            }
        }
        
        /// <summary>
        /// Forwards the detach by string ids to the plain interface.
        /// </summary>
        public virtual global::Lanlavik.Data.BusinessResult DetacherUtilisateurAbonnement(string abonnementId, string utilisateurCecurityId) {
            this.BeforeCall("DetacherUtilisateurAbonnement");
            try {
                int retryCpt = 0;
                for (; ; ) {
                    try {
                       return this.InnerInterface.DetacherUtilisateurAbonnement(abonnementId, utilisateurCecurityId);     
                    }
                    catch (global::System.Exception e) {
                        if (this.OnExceptionCall(e, retryCpt)) {
                           retryCpt++;
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                // Runs once per call. Like every method here, it pairs with the BeforeCall at the
                // top of the method only through a repeated string literal.
                this.AfterCall("DetacherUtilisateurAbonnement");
            }
        }
        #endregion
    }
}

#pragma warning restore 1591
