/*
 * Two adapters connect the document-bannette service contract IDocumentBannetteService with its
 * WCF-facing contract IDocumentBannetteServiceDynamic_ForWCF, one in each direction.
 * DocumentBannetteService_Adapter implements the WCF contract by forwarding to an
 * IDocumentBannetteService reached through base.InnerInterface of StandardServiceStubBase.
 * DocumentBannetteServiceDynamic_ForWCF_Adapter does the reverse: it implements
 * IDocumentBannetteService by forwarding to the WCF contract reached through InnerInterface of
 * ServiceProxyBase. Every method in both classes has the same shape: BeforeCall with the operation
 * name, then a loop that forwards the arguments unchanged and returns the inner result, a catch
 * that asks OnExceptionCall whether to try again, and AfterCall in a finally block. Neither class
 * declares fields, so the inner interface, the hooks and any per-call state all live in the base
 * classes.
 */
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Documents
{
    using Lanlavik.Compta.Common.Entities;
    using Lanlavik.Data;
    using Lanlavik.ServiceModel;
    using Lanlavik.ServiceModel.Runtime;
    using Lanlavik.ServiceModel.Runtime.Proxies;
    using Lanlavik;
    using System;
    using System.Collections.Generic;
    using System.CodeDom.Compiler;
    using System.Diagnostics.CodeAnalysis;
    using System.ServiceModel;
    
    
    /// <summary>
    /// Exposes an IDocumentBannetteService through the IDocumentBannetteServiceDynamic_ForWCF
    /// contract; each method is a pass-through wrapped in the base class's BeforeCall,
    /// OnExceptionCall and AfterCall hooks, with the same method names and signatures on both
    /// sides.
    /// </summary>
    public class DocumentBannetteService_Adapter : StandardServiceStubBase<IDocumentBannetteService>, IDocumentBannetteServiceDynamic_ForWCF
    {
        
        /// <summary>
        /// Takes no arguments and sets nothing, so the instance that base.InnerInterface returns
        /// must come from StandardServiceStubBase before any operation is called.
        /// </summary>
        public DocumentBannetteService_Adapter()
        {
        }
        
        /// <summary>
        /// Forwards the dossier id to the inner service and returns its BusinessResult holding the
        /// list as is, without inspecting or copying it.
        /// </summary>
        public virtual BusinessResult<System.Collections.Generic.List<DocumentBannette>> ChargerListeDocumentBannetteDossier(System.Guid dossierId)
        {
            // BeforeCall sits outside the try block, so if it throws, neither the inner call nor
            // AfterCall runs for this invocation.
            this.BeforeCall("ChargerListeDocumentBannetteDossier");
            try
            {
                // Counts failed attempts for this one invocation; it is read before being
                // incremented, so OnExceptionCall sees 0 for the first failure, 1 for the second,
                // and so on.
                int num = 0;
                // The loop has no exit condition of its own and is left only by returning the
                // inner result or by rethrowing.
                while (true)
                {
                    try
                    {
                        // Returning from inside the try still runs the outer finally, so AfterCall
                        // happens after the inner result has been obtained.
                        return base.InnerInterface.ChargerListeDocumentBannetteDossier(dossierId);
                    }
                    catch (System.Exception exception)
                    {
                        // A true answer restarts the inner call with the same arguments, and a
                        // false answer ends the loop; for example, a failure, a retry, then a
                        // success gives OnExceptionCall the values 0 and then nothing more.
                        if (this.OnExceptionCall(exception, num++))
                        {
                            continue;
                        }
                        // The bare throw rethrows the caught exception object with its original
                        // stack trace, so callers see the inner service's failure rather than one
                        // raised here.
                        throw;
                    }
                }
            }
            finally
            {
                // Runs exactly once per invocation, whether the call succeeded on the first try,
                // after several retries, or ended in a rethrown exception.
                this.AfterCall("ChargerListeDocumentBannetteDossier");
            }
        }
        
        /// <summary>
        /// Passes the dossier id, the id list and the flag straight through; the flag's effect on
        /// the returned entries is decided entirely by the inner service.
        /// </summary>
        public virtual BusinessResult<System.Collections.Generic.List<DocumentBannette>> ChargerListeDocumentBannetteParId(System.Guid dossierId, System.Collections.Generic.List<System.Guid> listeDocumentBannetteId, bool inclureDonneesFacture)
        {
            this.BeforeCall("ChargerListeDocumentBannetteParId");
            try
            {
                // The counter is local to this invocation, so retry numbering starts again at 0
                // for every new call.
                int num = 0;
                while (true)
                {
                    try
                    {
                        // The same list instance is handed to every attempt, so anything an
                        // earlier attempt did to it is still there when a retry runs.
                        return base.InnerInterface.ChargerListeDocumentBannetteParId(dossierId, listeDocumentBannetteId, inclureDonneesFacture);
                    }
                    catch (System.Exception exception)
                    {
                        if (this.OnExceptionCall(exception, num++))
                        {
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("ChargerListeDocumentBannetteParId");
            }
        }
        
        /// <summary>
        /// Forwards a dossier id and a list of entities to add; whether existing entries are
        /// skipped is left to the inner service, since this method only relays the result.
        /// </summary>
        public virtual BusinessResult AjouterListeDocumentBannetteSiInexistant(System.Guid dossierId, System.Collections.Generic.List<DocumentBannette> listeDocumentBannette)
        {
            this.BeforeCall("AjouterListeDocumentBannetteSiInexistant");
            try
            {
                int num = 0;
                while (true)
                {
                    try
                    {
                        // Only the non-generic BusinessResult comes back here, so success or
                        // failure is reported through that object or through an exception.
                        return base.InnerInterface.AjouterListeDocumentBannetteSiInexistant(dossierId, listeDocumentBannette);
                    }
                    catch (System.Exception exception)
                    {
                        // Any exception type reaches OnExceptionCall, because the catch is not
                        // narrowed to communication or timeout errors.
                        if (this.OnExceptionCall(exception, num++))
                        {
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("AjouterListeDocumentBannetteSiInexistant");
            }
        }
        
        /// <summary>
        /// Single-entity counterpart of the list insert above, taking one DocumentBannette with no
        /// separate dossier argument.
        /// </summary>
        public virtual BusinessResult AjouterDocumentBannetteSiExistePas(DocumentBannette documentBannette)
        {
            this.BeforeCall("AjouterDocumentBannetteSiExistePas");
            try
            {
                int num = 0;
                while (true)
                {
                    try
                    {
                        // The entity is passed by reference, so a retry reuses the same object the
                        // failed attempt received.
                        return base.InnerInterface.AjouterDocumentBannetteSiExistePas(documentBannette);
                    }
                    catch (System.Exception exception)
                    {
                        if (this.OnExceptionCall(exception, num++))
                        {
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("AjouterDocumentBannetteSiExistePas");
            }
        }
        
        /// <summary>
        /// Relays an existence check keyed by dossier id and reference string and returns the inner
        /// BusinessResult wrapping a bool.
        /// </summary>
        public virtual BusinessResult<bool> ExisteDocumentBannette(System.Guid idDossier, string referenceId)
        {
            this.BeforeCall("ExisteDocumentBannette");
            try
            {
                int num = 0;
                while (true)
                {
                    try
                    {
                        // A null or empty referenceId is forwarded as is; no check is made here
                        // before the inner call.
                        return base.InnerInterface.ExisteDocumentBannette(idDossier, referenceId);
                    }
                    catch (System.Exception exception)
                    {
                        if (this.OnExceptionCall(exception, num++))
                        {
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("ExisteDocumentBannette");
            }
        }
        
        /// <summary>
        /// Forwards a removal request with a dossier id and a list of document ids to the inner
        /// service.
        /// </summary>
        public virtual BusinessResult SupprimerListeDocumentBannette(System.Guid dossierId, System.Collections.Generic.List<System.Guid> listeDocumentASupprimerId)
        {
            this.BeforeCall("SupprimerListeDocumentBannette");
            try
            {
                int num = 0;
                while (true)
                {
                    try
                    {
                        // A retry after a partial failure repeats the full removal with the same
                        // id list, so any tolerance of already-removed ids must come from the
                        // inner service.
                        return base.InnerInterface.SupprimerListeDocumentBannette(dossierId, listeDocumentASupprimerId);
                    }
                    catch (System.Exception exception)
                    {
                        if (this.OnExceptionCall(exception, num++))
                        {
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("SupprimerListeDocumentBannette");
            }
        }
        
        /// <summary>
        /// Same two-argument shape as the previous removal but routed to a separately named inner
        /// operation.
        /// </summary>
        public virtual BusinessResult SupprimerListeDocumentBannetteParId(System.Guid dossierId, System.Collections.Generic.List<System.Guid> listeDocumentBannetteId)
        {
            this.BeforeCall("SupprimerListeDocumentBannetteParId");
            try
            {
                int num = 0;
                while (true)
                {
                    try
                    {
                        return base.InnerInterface.SupprimerListeDocumentBannetteParId(dossierId, listeDocumentBannetteId);
                    }
                    catch (System.Exception exception)
                    {
                        if (this.OnExceptionCall(exception, num++))
                        {
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("SupprimerListeDocumentBannetteParId");
            }
        }
        
        /// <summary>
        /// Forwards a dossier id and a reference string to the inner operation that records a
        /// deleted document entry.
        /// </summary>
        public virtual BusinessResult AjouterDocumentBannetteSupprime(System.Guid dossierId, string referenceId)
        {
            this.BeforeCall("AjouterDocumentBannetteSupprime");
            try
            {
                int num = 0;
                while (true)
                {
                    try
                    {
                        // Like the other adds, the outcome is only the non-generic BusinessResult
                        // returned by the inner service.
                        return base.InnerInterface.AjouterDocumentBannetteSupprime(dossierId, referenceId);
                    }
                    catch (System.Exception exception)
                    {
                        if (this.OnExceptionCall(exception, num++))
                        {
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("AjouterDocumentBannetteSupprime");
            }
        }
        
        /// <summary>
        /// Looks up entries by a list of file names within one dossier and returns whatever list
        /// the inner service builds.
        /// </summary>
        public virtual BusinessResult<System.Collections.Generic.List<DocumentBannette>> ObtenirDocumentBannetteParNom(System.Guid dossierId, System.Collections.Generic.List<string> nomsFichier)
        {
            this.BeforeCall("ObtenirDocumentBannetteParNom");
            try
            {
                int num = 0;
                while (true)
                {
                    try
                    {
                        // The file-name list is forwarded unchanged; this layer does no matching
                        // or filtering.
                        return base.InnerInterface.ObtenirDocumentBannetteParNom(dossierId, nomsFichier);
                    }
                    catch (System.Exception exception)
                    {
                        if (this.OnExceptionCall(exception, num++))
                        {
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally
            {
                // Closes the BeforeCall made under the same operation name at the top of this
                // method.
                this.AfterCall("ObtenirDocumentBannetteParNom");
            }
        }
    }
    
    /// <summary>
    /// Reverse direction of the first adapter: presents IDocumentBannetteService, and IServiceBase,
    /// to callers while forwarding each operation to an IDocumentBannetteServiceDynamic_ForWCF
    /// obtained from ServiceProxyBase.
    /// </summary>
    public class DocumentBannetteServiceDynamic_ForWCF_Adapter : ServiceProxyBase<IDocumentBannetteServiceDynamic_ForWCF>, IDocumentBannetteService, IServiceBase
    {
        
        /// <summary>
        /// All four arguments go to ServiceProxyBase unchanged; the endpoint name, WCF
        /// configuration file, client context and service provider are not read by this class
        /// itself.
        /// </summary>
        public DocumentBannetteServiceDynamic_ForWCF_Adapter(string endpointConfigurationName, string wcfFileConfig, ClientContextBase context, ServiceProvider serviceProvider) : 
                base(endpointConfigurationName, wcfFileConfig, context, serviceProvider)
        {
        }
        
        /// <summary>
        /// Entry point used through IDocumentBannetteService; it forwards the dossier id to the
        /// WCF-facing inner interface.
        /// </summary>
        public virtual BusinessResult<System.Collections.Generic.List<DocumentBannette>> ChargerListeDocumentBannetteDossier(System.Guid dossierId)
        {
            this.BeforeCall("ChargerListeDocumentBannetteDossier");
            try
            {
                // The attempt counter again starts at 0 for each call and goes up by one per
                // caught exception.
                int num = 0;
                while (true)
                {
                    try
                    {
                        // Uses this.InnerInterface rather than base.InnerInterface; with no
                        // override declared in this class, both reach the member inherited from
                        // ServiceProxyBase.
                        return this.InnerInterface.ChargerListeDocumentBannetteDossier(dossierId);
                    }
                    catch (System.Exception exception)
                    {
                        // With this hook deciding retries, an exception raised by the inner
                        // interface can lead to the whole request being issued again rather than
                        // failing at once.
                        if (this.OnExceptionCall(exception, num++))
                        {
                            continue;
                        }
                        // Once OnExceptionCall declines, the original exception propagates to the
                        // caller after AfterCall has run in the finally block.
                        throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("ChargerListeDocumentBannetteDossier");
            }
        }
        
        /// <summary>
        /// Three-argument pass-through for loading entries by id, with the flag relayed untouched.
        /// </summary>
        public virtual BusinessResult<System.Collections.Generic.List<DocumentBannette>> ChargerListeDocumentBannetteParId(System.Guid dossierId, System.Collections.Generic.List<System.Guid> listeDocumentBannetteId, bool inclureDonneesFacture)
        {
            this.BeforeCall("ChargerListeDocumentBannetteParId");
            try
            {
                int num = 0;
                while (true)
                {
                    try
                    {
                        // A retried attempt sends the same id list again.
                        return this.InnerInterface.ChargerListeDocumentBannetteParId(dossierId, listeDocumentBannetteId, inclureDonneesFacture);
                    }
                    catch (System.Exception exception)
                    {
                        if (this.OnExceptionCall(exception, num++))
                        {
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("ChargerListeDocumentBannetteParId");
            }
        }
        
        /// <summary>
        /// Add-if-absent list operation relayed to the inner interface.
        /// </summary>
        public virtual BusinessResult AjouterListeDocumentBannetteSiInexistant(System.Guid dossierId, System.Collections.Generic.List<DocumentBannette> listeDocumentBannette)
        {
            this.BeforeCall("AjouterListeDocumentBannetteSiInexistant");
            try
            {
                int num = 0;
                while (true)
                {
                    try
                    {
                        // The returned BusinessResult object is handed back to the caller as
                        // received from the inner interface.
                        return this.InnerInterface.AjouterListeDocumentBannetteSiInexistant(dossierId, listeDocumentBannette);
                    }
                    catch (System.Exception exception)
                    {
                        if (this.OnExceptionCall(exception, num++))
                        {
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("AjouterListeDocumentBannetteSiInexistant");
            }
        }
        
        /// <summary>
        /// Single-entity add relayed to the inner interface.
        /// </summary>
        public virtual BusinessResult AjouterDocumentBannetteSiExistePas(DocumentBannette documentBannette)
        {
            this.BeforeCall("AjouterDocumentBannetteSiExistePas");
            try
            {
                int num = 0;
                while (true)
                {
                    try
                    {
                        // On a retry the same entity instance is sent again, including any changes
                        // a failed attempt made to it.
                        return this.InnerInterface.AjouterDocumentBannetteSiExistePas(documentBannette);
                    }
                    catch (System.Exception exception)
                    {
                        if (this.OnExceptionCall(exception, num++))
                        {
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("AjouterDocumentBannetteSiExistePas");
            }
        }
        
        /// <summary>
        /// Existence check relayed as a BusinessResult wrapping a bool.
        /// </summary>
        public virtual BusinessResult<bool> ExisteDocumentBannette(System.Guid idDossier, string referenceId)
        {
            this.BeforeCall("ExisteDocumentBannette");
            try
            {
                int num = 0;
                while (true)
                {
                    try
                    {
                        // The parameter keeps the name idDossier as in the contract, while the
                        // other methods use dossierId.
                        return this.InnerInterface.ExisteDocumentBannette(idDossier, referenceId);
                    }
                    catch (System.Exception exception)
                    {
                        if (this.OnExceptionCall(exception, num++))
                        {
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("ExisteDocumentBannette");
            }
        }
        
        /// <summary>
        /// List removal relayed to the inner interface.
        /// </summary>
        public virtual BusinessResult SupprimerListeDocumentBannette(System.Guid dossierId, System.Collections.Generic.List<System.Guid> listeDocumentASupprimerId)
        {
            this.BeforeCall("SupprimerListeDocumentBannette");
            try
            {
                int num = 0;
                while (true)
                {
                    try
                    {
                        // As in the first adapter, retrying repeats the whole removal with the
                        // same list.
                        return this.InnerInterface.SupprimerListeDocumentBannette(dossierId, listeDocumentASupprimerId);
                    }
                    catch (System.Exception exception)
                    {
                        if (this.OnExceptionCall(exception, num++))
                        {
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("SupprimerListeDocumentBannette");
            }
        }
        
        /// <summary>
        /// Removal by id list relayed to its own inner operation.
        /// </summary>
        public virtual BusinessResult SupprimerListeDocumentBannetteParId(System.Guid dossierId, System.Collections.Generic.List<System.Guid> listeDocumentBannetteId)
        {
            this.BeforeCall("SupprimerListeDocumentBannetteParId");
            try
            {
                int num = 0;
                while (true)
                {
                    try
                    {
                        return this.InnerInterface.SupprimerListeDocumentBannetteParId(dossierId, listeDocumentBannetteId);
                    }
                    catch (System.Exception exception)
                    {
                        if (this.OnExceptionCall(exception, num++))
                        {
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("SupprimerListeDocumentBannetteParId");
            }
        }
        
        /// <summary>
        /// Records a deleted entry by dossier id and reference through the inner interface.
        /// </summary>
        public virtual BusinessResult AjouterDocumentBannetteSupprime(System.Guid dossierId, string referenceId)
        {
            this.BeforeCall("AjouterDocumentBannetteSupprime");
            try
            {
                int num = 0;
                while (true)
                {
                    try
                    {
                        // No check is made here on referenceId before the call.
                        return this.InnerInterface.AjouterDocumentBannetteSupprime(dossierId, referenceId);
                    }
                    catch (System.Exception exception)
                    {
                        if (this.OnExceptionCall(exception, num++))
                        {
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("AjouterDocumentBannetteSupprime");
            }
        }
        
        /// <summary>
        /// Lookup by file names relayed to the inner interface; the resulting list comes back
        /// inside the BusinessResult unchanged.
        /// </summary>
        public virtual BusinessResult<System.Collections.Generic.List<DocumentBannette>> ObtenirDocumentBannetteParNom(System.Guid dossierId, System.Collections.Generic.List<string> nomsFichier)
        {
            this.BeforeCall("ObtenirDocumentBannetteParNom");
            try
            {
                int num = 0;
                while (true)
                {
                    try
                    {
                        // This is the last operation of the second adapter, and it follows the
                        // same hook order as every other method: BeforeCall, attempts, then
                        // AfterCall.
                        return this.InnerInterface.ObtenirDocumentBannetteParNom(dossierId, nomsFichier);
                    }
                    catch (System.Exception exception)
                    {
                        if (this.OnExceptionCall(exception, num++))
                        {
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally
            {
                // Runs once per call of this method, paired with the BeforeCall above under the
                // same name.
                this.AfterCall("ObtenirDocumentBannetteParNom");
            }
        }
    }
    
}
