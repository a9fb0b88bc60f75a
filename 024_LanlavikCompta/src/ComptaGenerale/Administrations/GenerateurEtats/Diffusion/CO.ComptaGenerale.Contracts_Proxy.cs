/*
 * Connects the two diffusion service contracts, IDiffusionGEService and
 * IDiffusionGEServiceDynamic_ForWCF, in both directions. DiffusionGEServiceDynamic_ForWCF_Adapter
 * implements IDiffusionGEService on top of a ServiceProxyBase that is built from an endpoint
 * configuration. DiffusionGEService_Adapter implements IDiffusionGEServiceDynamic_ForWCF on top of
 * a StandardServiceStubBase over IDiffusionGEService. Every method in both classes calls
 * BeforeCall with its own name, then loops over the same-named method on base.InnerInterface with
 * unchanged arguments and returns that BusinessResult as is. When the call throws, OnExceptionCall
 * gets the exception and the zero-based attempt number and decides whether to retry or rethrow,
 * and AfterCall runs in a finally block once per outer call.
 */
namespace Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Diffusion {
    using System;
    using System.Collections.Generic;
    using Lanlavik.ServiceModel;
    using Lanlavik.ServiceModel.Runtime;
    using Lanlavik.ServiceModel.Framework;
    using Lanlavik.ServiceModel.Runtime.Proxies;
    
    // Code généré appelant Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Diffusion.IDiffusionGEServiceDynamic_ForWCF
    public class DiffusionGEServiceDynamic_ForWCF_Adapter : Lanlavik.ServiceModel.Runtime.Proxies.ServiceProxyBase<Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Diffusion.IDiffusionGEServiceDynamic_ForWCF>, Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Diffusion.IDiffusionGEService {
        
        /// <summary>
        /// Hands all four arguments unchanged to ServiceProxyBase: an endpoint configuration name,
        /// a configuration file, a client context and a service provider. Nothing is checked here,
        /// so null or wrong values are handled only by the base. InnerInterface, which every method
        /// below relies on, comes from that base.
        /// </summary>
        public DiffusionGEServiceDynamic_ForWCF_Adapter(string endpointConfigurationName, string wcfFileConfig, Lanlavik.ServiceModel.ClientContextBase context, Lanlavik.ServiceModel.ServiceProvider serviceProvider) : 
                base(endpointConfigurationName, wcfFileConfig, context, serviceProvider) {
        }
        
        // Code généré appelant Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Diffusion.IDiffusionGEServiceDynamic_ForWCF.ChargerListeEtatFormeDiffusion
        public virtual Lanlavik.Data.BusinessResult<ListeEtatFormeDiffusion> ChargerListeEtatFormeDiffusion(FiltreSvgGE filtre) {
            // BeforeCall sits outside the try, so if it throws, neither the inner call nor
            // AfterCall runs. The label is the same literal passed to AfterCall below, so renaming
            // the method means changing both strings.
            this.BeforeCall("ChargerListeEtatFormeDiffusion");
            try {
                // i counts attempts from zero. The for step adds one each time continue runs, and
                // OnExceptionCall receives i so the base can choose per attempt whether to try
                // again.
                int i = 0;
                // The loop has no exit condition of its own. It ends only through the return or
                // the rethrow below, so the number of retries is decided entirely by
                // OnExceptionCall.
                for (; true; i = (i + 1)) {
                    try {
                        // The filter reference is passed again on every attempt. Whatever comes
                        // back, whether a success or a business error inside the BusinessResult,
                        // is returned without inspection.
                        Lanlavik.Data.BusinessResult<ListeEtatFormeDiffusion> resultSynchroneInContainer = base.InnerInterface.ChargerListeEtatFormeDiffusion(filtre);
                        return resultSynchroneInContainer;
                    }
                    catch (System.Exception generatedExceptionName) {
                        // Example: the first two calls throw and OnExceptionCall returns true for
                        // i = 0 and i = 1. The third call then runs with i = 2 and succeeds, and
                        // BeforeCall and AfterCall have each still run once.
                        if (this.OnExceptionCall(generatedExceptionName, i)) {
                            continue;
                        }
                        else {
                            // A bare throw rethrows the caught exception with its original stack
                            // trace, so callers see the inner failure and not an exception from
                            // this adapter.
                            throw;
                        }
                    }
                }
            }
            finally {
                // Runs after the return value has been taken or after the exception has left the
                // loop, so this hook pairs with BeforeCall on success and on failure alike.
                this.AfterCall("ChargerListeEtatFormeDiffusion");
            }
        }
        
        // Code généré appelant Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Diffusion.IDiffusionGEServiceDynamic_ForWCF.ChargerListeNoBug
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<string>> ChargerListeNoBug() {
            // Opens the hook pair for the only method here without parameters. Because there is no
            // argument, a retry repeats an identical call.
            this.BeforeCall("ChargerListeNoBug");
            try {
                int i = 0;
                // Same unbounded attempt loop as above: i is 0 on the first call and grows by one
                // for each retry that OnExceptionCall allows.
                for (; true; i = (i + 1)) {
                    try {
                        // The list inside the returned BusinessResult is passed back exactly as
                        // InnerInterface built it. No copy is made and no null or empty check is
                        // done here.
                        Lanlavik.Data.BusinessResult<System.Collections.Generic.List<string>> resultSynchroneInContainer = base.InnerInterface.ChargerListeNoBug();
                        return resultSynchroneInContainer;
                    }
                    catch (System.Exception generatedExceptionName) {
                        // Returning false on the first failure (i = 0) makes this a single-attempt
                        // call, because the exception then goes straight to the rethrow.
                        if (this.OnExceptionCall(generatedExceptionName, i)) {
                            continue;
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                // Closes the hook pair under the same label, whether the call returned or threw.
                this.AfterCall("ChargerListeNoBug");
            }
        }
        
        // Code généré appelant Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Diffusion.IDiffusionGEServiceDynamic_ForWCF.AjouterHistoriqueSvgGE
        public virtual Lanlavik.Data.BusinessResult AjouterHistoriqueSvgGE(HistoSvgGE historique) {
            // BeforeCall opens the pair here as well. This method returns the non-generic
            // BusinessResult, so callers get only a status and no payload.
            this.BeforeCall("AjouterHistoriqueSvgGE");
            try {
                int i = 0;
                // Each pass of this loop is one attempt to store the historique object. There is
                // no delay between passes unless OnExceptionCall waits before it returns.
                for (; true; i = (i + 1)) {
                    try {
                        // The same historique reference is sent on every attempt. Nothing here
                        // resets it or undoes whatever a failed attempt may already have done on
                        // the inner side.
                        Lanlavik.Data.BusinessResult resultSynchroneInContainer = base.InnerInterface.AjouterHistoriqueSvgGE(historique);
                        return resultSynchroneInContainer;
                    }
                    catch (System.Exception generatedExceptionName) {
                        // If OnExceptionCall returns true, continue increments i and goes back to
                        // the forwarding call. Otherwise the exception propagates.
                        if (this.OnExceptionCall(generatedExceptionName, i)) {
                            continue;
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                // AfterCall runs exactly once even when several attempts were made, so any
                // per-call timing or logging in the hooks covers all retries together.
                this.AfterCall("AjouterHistoriqueSvgGE");
            }
        }
        
        // Code généré appelant Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Diffusion.IDiffusionGEServiceDynamic_ForWCF.AjouterListeFormeHistoriqueSvgGE
        public virtual Lanlavik.Data.BusinessResult AjouterListeFormeHistoriqueSvgGE(int domaineId, System.Guid histoId, System.Collections.Generic.List<HistoFormeSvgGE> listeHistoForme) {
            // The label matches the method name and the AfterCall label below.
            this.BeforeCall("AjouterListeFormeHistoriqueSvgGE");
            try {
                int i = 0;
                for (; true; i = (i + 1)) {
                    try {
                        // The three arguments are forwarded in their declared order: domaineId,
                        // histoId, then listeHistoForme. The list is passed by reference, and a
                        // null or empty list reaches the inner implementation unchanged because
                        // nothing here checks it.
                        Lanlavik.Data.BusinessResult resultSynchroneInContainer = base.InnerInterface.AjouterListeFormeHistoriqueSvgGE(domaineId, histoId, listeHistoForme);
                        return resultSynchroneInContainer;
                    }
                    catch (System.Exception generatedExceptionName) {
                        // Attempt numbering for this call: 0 for the first call, 1 for the first
                        // retry, and so on. The counter is local, so it starts again at 0 on every
                        // new call to this method.
                        if (this.OnExceptionCall(generatedExceptionName, i)) {
                            continue;
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                // Ends the hook pair for this method once, after the last attempt.
                this.AfterCall("AjouterListeFormeHistoriqueSvgGE");
            }
        }
        
        // Code généré appelant Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Diffusion.IDiffusionGEServiceDynamic_ForWCF.AjouterListeEtatHistoriqueSvgGE
        public virtual Lanlavik.Data.BusinessResult AjouterListeEtatHistoriqueSvgGE(int domaineId, System.Guid histoId, System.Collections.Generic.List<HistoEtatSvgGE> listeHistoEtat) {
            // Same shape as the form-list method above; only the element type of the list differs.
            this.BeforeCall("AjouterListeEtatHistoriqueSvgGE");
            try {
                int i = 0;
                for (; true; i = (i + 1)) {
                    try {
                        // listeHistoEtat is forwarded with domaineId and histoId unchanged. Any
                        // grouping of the states under histoId is left to the inner
                        // implementation.
                        Lanlavik.Data.BusinessResult resultSynchroneInContainer = base.InnerInterface.AjouterListeEtatHistoriqueSvgGE(domaineId, histoId, listeHistoEtat);
                        return resultSynchroneInContainer;
                    }
                    catch (System.Exception generatedExceptionName) {
                        // The decision to retry depends only on the exception and the attempt
                        // number. The method arguments are not given to OnExceptionCall.
                        if (this.OnExceptionCall(generatedExceptionName, i)) {
                            continue;
                        }
                        else {
                            // The original exception type and stack are kept when no retry is
                            // granted.
                            throw;
                        }
                    }
                }
            }
            finally {
                // Runs after both return and throw paths.
                this.AfterCall("AjouterListeEtatHistoriqueSvgGE");
            }
        }
        
        // Code généré appelant Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Diffusion.IDiffusionGEServiceDynamic_ForWCF.ChargerListeHistoSvgGE
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<HistoSvgGE>> ChargerListeHistoSvgGE(FiltreHistoSvgGE filtresHistoSvg) {
            // Opens the hook pair for the history search.
            this.BeforeCall("ChargerListeHistoSvgGE");
            try {
                int i = 0;
                for (; true; i = (i + 1)) {
                    try {
                        // filtresHistoSvg is passed unchanged on each attempt, and the returned
                        // list is not filtered again or sorted here.
                        Lanlavik.Data.BusinessResult<System.Collections.Generic.List<HistoSvgGE>> resultSynchroneInContainer = base.InnerInterface.ChargerListeHistoSvgGE(filtresHistoSvg);
                        return resultSynchroneInContainer;
                    }
                    catch (System.Exception generatedExceptionName) {
                        // If a retry is granted, the whole search is run again from the start, not
                        // resumed.
                        if (this.OnExceptionCall(generatedExceptionName, i)) {
                            continue;
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                // Closes the hook pair for the history search.
                this.AfterCall("ChargerListeHistoSvgGE");
            }
        }
        
        // Code généré appelant Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Diffusion.IDiffusionGEServiceDynamic_ForWCF.ChargerHistoSvgGE
        public virtual Lanlavik.Data.BusinessResult<HistoSvgGE> ChargerHistoSvgGE(int domaineId, System.Guid histoId) {
            // Opens the pair for loading a single history entry, identified by domaineId and
            // histoId.
            this.BeforeCall("ChargerHistoSvgGE");
            try {
                int i = 0;
                for (; true; i = (i + 1)) {
                    try {
                        // Whether a missing entry comes back as an empty result or as an error
                        // inside BusinessResult is up to the inner implementation. This adapter
                        // forwards either one unchanged.
                        Lanlavik.Data.BusinessResult<HistoSvgGE> resultSynchroneInContainer = base.InnerInterface.ChargerHistoSvgGE(domaineId, histoId);
                        return resultSynchroneInContainer;
                    }
                    catch (System.Exception generatedExceptionName) {
                        // A true result loops back with i increased by one, so the next attempt
                        // sees the next attempt number.
                        if (this.OnExceptionCall(generatedExceptionName, i)) {
                            continue;
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                // Closes the pair for loading a single entry.
                this.AfterCall("ChargerHistoSvgGE");
            }
        }
        
        // Code généré appelant Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Diffusion.IDiffusionGEServiceDynamic_ForWCF.SupprimerParametresHistoSvgGE
        public virtual Lanlavik.Data.BusinessResult SupprimerParametresHistoSvgGE(int domaineId, System.Guid histoId, System.Guid perimetreId) {
            // Opens the pair for removing the settings attached to a history entry.
            this.BeforeCall("SupprimerParametresHistoSvgGE");
            try {
                int i = 0;
                for (; true; i = (i + 1)) {
                    try {
                        // The three identifiers are forwarded in order: domaineId, histoId, then
                        // perimetreId. Two Guid parameters sit side by side, so swapping them at a
                        // call site still compiles.
                        Lanlavik.Data.BusinessResult resultSynchroneInContainer = base.InnerInterface.SupprimerParametresHistoSvgGE(domaineId, histoId, perimetreId);
                        return resultSynchroneInContainer;
                    }
                    catch (System.Exception generatedExceptionName) {
                        // When a removal is retried, it is sent again with the same identifiers.
                        // Nothing here records whether an earlier attempt had already taken
                        // effect.
                        if (this.OnExceptionCall(generatedExceptionName, i)) {
                            continue;
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                // Closes the removal pair once.
                this.AfterCall("SupprimerParametresHistoSvgGE");
            }
        }
        
        // Code généré appelant Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Diffusion.IDiffusionGEServiceDynamic_ForWCF.VerifierDateModificationEtatForme
        public virtual Lanlavik.Data.BusinessResult<ListeEtatFormeDiffusion> VerifierDateModificationEtatForme(ListeEtatFormeDiffusion etatsEtFormesAVerifier) {
            // Opens the pair for the modification-date check.
            this.BeforeCall("VerifierDateModificationEtatForme");
            try {
                int i = 0;
                for (; true; i = (i + 1)) {
                    try {
                        // The argument and the payload share the ListeEtatFormeDiffusion type. The
                        // result is whatever InnerInterface returns, with no merge back into
                        // etatsEtFormesAVerifier done here.
                        Lanlavik.Data.BusinessResult<ListeEtatFormeDiffusion> resultSynchroneInContainer = base.InnerInterface.VerifierDateModificationEtatForme(etatsEtFormesAVerifier);
                        return resultSynchroneInContainer;
                    }
                    catch (System.Exception generatedExceptionName) {
                        // Same retry rule as every other method: the base sees the exception and
                        // attempt index only.
                        if (this.OnExceptionCall(generatedExceptionName, i)) {
                            continue;
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                // Closes the check pair.
                this.AfterCall("VerifierDateModificationEtatForme");
            }
        }
        
        // Code généré appelant Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Diffusion.IDiffusionGEServiceDynamic_ForWCF.ChargerListeModeleSvgGE
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<ModeleSvgGE>> ChargerListeModeleSvgGE(int domaineId) {
            // Opens the pair for listing models of one domain.
            this.BeforeCall("ChargerListeModeleSvgGE");
            try {
                int i = 0;
                for (; true; i = (i + 1)) {
                    try {
                        // Only domaineId is forwarded. Any narrowing beyond the domain happens
                        // inside the inner implementation.
                        Lanlavik.Data.BusinessResult<System.Collections.Generic.List<ModeleSvgGE>> resultSynchroneInContainer = base.InnerInterface.ChargerListeModeleSvgGE(domaineId);
                        return resultSynchroneInContainer;
                    }
                    catch (System.Exception generatedExceptionName) {
                        // A granted retry fetches the whole list again.
                        if (this.OnExceptionCall(generatedExceptionName, i)) {
                            continue;
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                // Closes the pair once.
                this.AfterCall("ChargerListeModeleSvgGE");
            }
        }
        
        // Code généré appelant Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Diffusion.IDiffusionGEServiceDynamic_ForWCF.ChargerModeleSvgGE
        public virtual Lanlavik.Data.BusinessResult<ModeleSvgGE> ChargerModeleSvgGE(int domaineId, string codeModele) {
            // Opens the pair for loading one model by domain and code.
            this.BeforeCall("ChargerModeleSvgGE");
            try {
                int i = 0;
                for (; true; i = (i + 1)) {
                    try {
                        // codeModele is forwarded as given. Case, trimming and null handling are
                        // not applied here.
                        Lanlavik.Data.BusinessResult<ModeleSvgGE> resultSynchroneInContainer = base.InnerInterface.ChargerModeleSvgGE(domaineId, codeModele);
                        return resultSynchroneInContainer;
                    }
                    catch (System.Exception generatedExceptionName) {
                        // The retry decision is identical to the other methods of this class.
                        if (this.OnExceptionCall(generatedExceptionName, i)) {
                            continue;
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                // Closes the pair for loading one model.
                this.AfterCall("ChargerModeleSvgGE");
            }
        }
        
        // Code généré appelant Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Diffusion.IDiffusionGEServiceDynamic_ForWCF.ExisteModeleSvgGE
        public virtual Lanlavik.Data.BusinessResult<bool> ExisteModeleSvgGE(int domaineId, string codeModele) {
            // Opens the pair for the existence check on a model code.
            this.BeforeCall("ExisteModeleSvgGE");
            try {
                int i = 0;
                for (; true; i = (i + 1)) {
                    try {
                        // The bool sits inside BusinessResult, so a failed check can be reported
                        // without throwing. Callers need to look at the result status before
                        // reading the value.
                        Lanlavik.Data.BusinessResult<bool> resultSynchroneInContainer = base.InnerInterface.ExisteModeleSvgGE(domaineId, codeModele);
                        return resultSynchroneInContainer;
                    }
                    catch (System.Exception generatedExceptionName) {
                        // A retry repeats the check with the same domaineId and codeModele.
                        if (this.OnExceptionCall(generatedExceptionName, i)) {
                            continue;
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                // Closes the existence-check pair.
                this.AfterCall("ExisteModeleSvgGE");
            }
        }
        
        // Code généré appelant Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Diffusion.IDiffusionGEServiceDynamic_ForWCF.EnregistrerModeleSvgGE
        public virtual Lanlavik.Data.BusinessResult EnregistrerModeleSvgGE(ModeleSvgGE modeleSvg) {
            // Opens the pair for saving a model.
            this.BeforeCall("EnregistrerModeleSvgGE");
            try {
                int i = 0;
                for (; true; i = (i + 1)) {
                    try {
                        // The whole modeleSvg object is forwarded. Any choice between insert and
                        // update happens inside the inner implementation, not in this adapter.
                        Lanlavik.Data.BusinessResult resultSynchroneInContainer = base.InnerInterface.EnregistrerModeleSvgGE(modeleSvg);
                        return resultSynchroneInContainer;
                    }
                    catch (System.Exception generatedExceptionName) {
                        // A granted retry sends the same modeleSvg instance again.
                        if (this.OnExceptionCall(generatedExceptionName, i)) {
                            continue;
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                // Closes the save pair once.
                this.AfterCall("EnregistrerModeleSvgGE");
            }
        }
        
        // Code généré appelant Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Diffusion.IDiffusionGEServiceDynamic_ForWCF.SupprimerModeleSvgGE
        public virtual Lanlavik.Data.BusinessResult SupprimerModeleSvgGE(int domaineId, string codeModele) {
            // Opens the pair for deleting a model by domain and code, the same key used by the
            // load and existence methods above.
            this.BeforeCall("SupprimerModeleSvgGE");
            try {
                int i = 0;
                for (; true; i = (i + 1)) {
                    try {
                        // Both keys are forwarded unchanged. The result is a status-only
                        // BusinessResult.
                        Lanlavik.Data.BusinessResult resultSynchroneInContainer = base.InnerInterface.SupprimerModeleSvgGE(domaineId, codeModele);
                        return resultSynchroneInContainer;
                    }
                    catch (System.Exception generatedExceptionName) {
                        // A delete is retried in exactly the same way as a read.
                        if (this.OnExceptionCall(generatedExceptionName, i)) {
                            continue;
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                // Closes the delete pair, which ends this class.
                this.AfterCall("SupprimerModeleSvgGE");
            }
        }
    }
    
    // Code généré appelant Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Diffusion.IDiffusionGEService
    public class DiffusionGEService_Adapter : Lanlavik.ServiceModel.Runtime.Proxies.StandardServiceStubBase<Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Diffusion.IDiffusionGEService>, Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Diffusion.IDiffusionGEServiceDynamic_ForWCF {
        
        // Code généré appelant Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Diffusion.IDiffusionGEService.ChargerListeEtatFormeDiffusion
        public virtual Lanlavik.Data.BusinessResult<ListeEtatFormeDiffusion> ChargerListeEtatFormeDiffusion(FiltreSvgGE filtre) {
            // DiffusionGEService_Adapter works in the other direction. It exposes
            // IDiffusionGEServiceDynamic_ForWCF and forwards to the IDiffusionGEService held by
            // StandardServiceStubBase, with the same hook pairing and retry loop as the proxy
            // class. It declares no constructor, so it relies on what StandardServiceStubBase
            // provides.
            this.BeforeCall("ChargerListeEtatFormeDiffusion");
            try {
                int i = 0;
                // As in the proxy class, i starts at 0 and is incremented only by a continue that
                // OnExceptionCall allows.
                for (; true; i = (i + 1)) {
                    try {
                        // The call is forwarded to the IDiffusionGEService side with the filter
                        // unchanged, and its result is passed back as is.
                        Lanlavik.Data.BusinessResult<ListeEtatFormeDiffusion> resultSynchroneInContainer = base.InnerInterface.ChargerListeEtatFormeDiffusion(filtre);
                        return resultSynchroneInContainer;
                    }
                    catch (System.Exception generatedExceptionName) {
                        // Here OnExceptionCall is the StandardServiceStubBase version, so the
                        // retry rules on this side may differ from the proxy side even though the
                        // code shape is the same.
                        if (this.OnExceptionCall(generatedExceptionName, i)) {
                            continue;
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                // Pairs with BeforeCall for the incoming call on this side.
                this.AfterCall("ChargerListeEtatFormeDiffusion");
            }
        }
        
        // Code généré appelant Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Diffusion.IDiffusionGEService.ChargerListeNoBug
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<string>> ChargerListeNoBug() {
            // Opens the pair for the parameterless list call on the stub side.
            this.BeforeCall("ChargerListeNoBug");
            try {
                int i = 0;
                for (; true; i = (i + 1)) {
                    try {
                        // The string list comes back from the IDiffusionGEService implementation
                        // untouched.
                        Lanlavik.Data.BusinessResult<System.Collections.Generic.List<string>> resultSynchroneInContainer = base.InnerInterface.ChargerListeNoBug();
                        return resultSynchroneInContainer;
                    }
                    catch (System.Exception generatedExceptionName) {
                        // Retrying a call with no arguments repeats exactly the same request.
                        if (this.OnExceptionCall(generatedExceptionName, i)) {
                            continue;
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                // Closes the pair once.
                this.AfterCall("ChargerListeNoBug");
            }
        }
        
        // Code généré appelant Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Diffusion.IDiffusionGEService.AjouterHistoriqueSvgGE
        public virtual Lanlavik.Data.BusinessResult AjouterHistoriqueSvgGE(HistoSvgGE historique) {
            // Opens the pair for storing a history entry on the stub side.
            this.BeforeCall("AjouterHistoriqueSvgGE");
            try {
                int i = 0;
                for (; true; i = (i + 1)) {
                    try {
                        // The historique received is handed to the implementation by reference,
                        // and the same reference is reused on any retry.
                        Lanlavik.Data.BusinessResult resultSynchroneInContainer = base.InnerInterface.AjouterHistoriqueSvgGE(historique);
                        return resultSynchroneInContainer;
                    }
                    catch (System.Exception generatedExceptionName) {
                        // A false result lets the implementation's exception leave this method
                        // through the rethrow below.
                        if (this.OnExceptionCall(generatedExceptionName, i)) {
                            continue;
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                // Closes the pair after success or the final failure.
                this.AfterCall("AjouterHistoriqueSvgGE");
            }
        }
        
        // Code généré appelant Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Diffusion.IDiffusionGEService.AjouterListeFormeHistoriqueSvgGE
        public virtual Lanlavik.Data.BusinessResult AjouterListeFormeHistoriqueSvgGE(int domaineId, System.Guid histoId, System.Collections.Generic.List<HistoFormeSvgGE> listeHistoForme) {
            // Opens the pair for adding forms to a history entry.
            this.BeforeCall("AjouterListeFormeHistoriqueSvgGE");
            try {
                int i = 0;
                for (; true; i = (i + 1)) {
                    try {
                        // Arguments keep their order: domaineId, histoId, listeHistoForme.
                        Lanlavik.Data.BusinessResult resultSynchroneInContainer = base.InnerInterface.AjouterListeFormeHistoriqueSvgGE(domaineId, histoId, listeHistoForme);
                        return resultSynchroneInContainer;
                    }
                    catch (System.Exception generatedExceptionName) {
                        // The attempt counter is local to this call and starts again at 0 on each
                        // new call.
                        if (this.OnExceptionCall(generatedExceptionName, i)) {
                            continue;
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                // Closes the pair.
                this.AfterCall("AjouterListeFormeHistoriqueSvgGE");
            }
        }
        
        // Code généré appelant Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Diffusion.IDiffusionGEService.AjouterListeEtatHistoriqueSvgGE
        public virtual Lanlavik.Data.BusinessResult AjouterListeEtatHistoriqueSvgGE(int domaineId, System.Guid histoId, System.Collections.Generic.List<HistoEtatSvgGE> listeHistoEtat) {
            // Opens the pair for adding states to a history entry.
            this.BeforeCall("AjouterListeEtatHistoriqueSvgGE");
            try {
                int i = 0;
                for (; true; i = (i + 1)) {
                    try {
                        // listeHistoEtat is forwarded without any null or emptiness check.
                        Lanlavik.Data.BusinessResult resultSynchroneInContainer = base.InnerInterface.AjouterListeEtatHistoriqueSvgGE(domaineId, histoId, listeHistoEtat);
                        return resultSynchroneInContainer;
                    }
                    catch (System.Exception generatedExceptionName) {
                        // The same retry contract applies: the exception plus the attempt number
                        // decide the outcome.
                        if (this.OnExceptionCall(generatedExceptionName, i)) {
                            continue;
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                // Closes the pair.
                this.AfterCall("AjouterListeEtatHistoriqueSvgGE");
            }
        }
        
        // Code généré appelant Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Diffusion.IDiffusionGEService.ChargerListeHistoSvgGE
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<HistoSvgGE>> ChargerListeHistoSvgGE(FiltreHistoSvgGE filtresHistoSvg) {
            // Opens the pair for the history search on the stub side.
            this.BeforeCall("ChargerListeHistoSvgGE");
            try {
                int i = 0;
                for (; true; i = (i + 1)) {
                    try {
                        // The filter is forwarded and the list is returned unchanged.
                        Lanlavik.Data.BusinessResult<System.Collections.Generic.List<HistoSvgGE>> resultSynchroneInContainer = base.InnerInterface.ChargerListeHistoSvgGE(filtresHistoSvg);
                        return resultSynchroneInContainer;
                    }
                    catch (System.Exception generatedExceptionName) {
                        // A granted retry reruns the full search.
                        if (this.OnExceptionCall(generatedExceptionName, i)) {
                            continue;
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                // Closes the pair.
                this.AfterCall("ChargerListeHistoSvgGE");
            }
        }
        
        // Code généré appelant Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Diffusion.IDiffusionGEService.ChargerHistoSvgGE
        public virtual Lanlavik.Data.BusinessResult<HistoSvgGE> ChargerHistoSvgGE(int domaineId, System.Guid histoId) {
            // Opens the pair for loading a single history entry on the stub side.
            this.BeforeCall("ChargerHistoSvgGE");
            try {
                int i = 0;
                for (; true; i = (i + 1)) {
                    try {
                        // The key is domaineId plus histoId, forwarded unchanged.
                        Lanlavik.Data.BusinessResult<HistoSvgGE> resultSynchroneInContainer = base.InnerInterface.ChargerHistoSvgGE(domaineId, histoId);
                        return resultSynchroneInContainer;
                    }
                    catch (System.Exception generatedExceptionName) {
                        // The next attempt sees i increased by one.
                        if (this.OnExceptionCall(generatedExceptionName, i)) {
                            continue;
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                // Closes the pair.
                this.AfterCall("ChargerHistoSvgGE");
            }
        }
        
        // Code généré appelant Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Diffusion.IDiffusionGEService.SupprimerParametresHistoSvgGE
        public virtual Lanlavik.Data.BusinessResult SupprimerParametresHistoSvgGE(int domaineId, System.Guid histoId, System.Guid perimetreId) {
            // Opens the pair for the settings removal on the stub side.
            this.BeforeCall("SupprimerParametresHistoSvgGE");
            try {
                int i = 0;
                for (; true; i = (i + 1)) {
                    try {
                        // The two Guid arguments keep their order: histoId, then perimetreId.
                        Lanlavik.Data.BusinessResult resultSynchroneInContainer = base.InnerInterface.SupprimerParametresHistoSvgGE(domaineId, histoId, perimetreId);
                        return resultSynchroneInContainer;
                    }
                    catch (System.Exception generatedExceptionName) {
                        // A retry sends the same identifiers again.
                        if (this.OnExceptionCall(generatedExceptionName, i)) {
                            continue;
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                // Closes the pair.
                this.AfterCall("SupprimerParametresHistoSvgGE");
            }
        }
        
        // Code généré appelant Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Diffusion.IDiffusionGEService.VerifierDateModificationEtatForme
        public virtual Lanlavik.Data.BusinessResult<ListeEtatFormeDiffusion> VerifierDateModificationEtatForme(ListeEtatFormeDiffusion etatsEtFormesAVerifier) {
            // Opens the pair for the modification-date check on the stub side.
            this.BeforeCall("VerifierDateModificationEtatForme");
            try {
                int i = 0;
                for (; true; i = (i + 1)) {
                    try {
                        // The list to check is passed through, and the implementation's answer is
                        // returned as is.
                        Lanlavik.Data.BusinessResult<ListeEtatFormeDiffusion> resultSynchroneInContainer = base.InnerInterface.VerifierDateModificationEtatForme(etatsEtFormesAVerifier);
                        return resultSynchroneInContainer;
                    }
                    catch (System.Exception generatedExceptionName) {
                        // The retry rule is the same as in every other method of this class.
                        if (this.OnExceptionCall(generatedExceptionName, i)) {
                            continue;
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                // Closes the pair.
                this.AfterCall("VerifierDateModificationEtatForme");
            }
        }
        
        // Code généré appelant Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Diffusion.IDiffusionGEService.ChargerListeModeleSvgGE
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<ModeleSvgGE>> ChargerListeModeleSvgGE(int domaineId) {
            // Opens the pair for listing models of a domain.
            this.BeforeCall("ChargerListeModeleSvgGE");
            try {
                int i = 0;
                for (; true; i = (i + 1)) {
                    try {
                        // Only domaineId is forwarded.
                        Lanlavik.Data.BusinessResult<System.Collections.Generic.List<ModeleSvgGE>> resultSynchroneInContainer = base.InnerInterface.ChargerListeModeleSvgGE(domaineId);
                        return resultSynchroneInContainer;
                    }
                    catch (System.Exception generatedExceptionName) {
                        // A retry fetches the list again.
                        if (this.OnExceptionCall(generatedExceptionName, i)) {
                            continue;
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                // Closes the pair.
                this.AfterCall("ChargerListeModeleSvgGE");
            }
        }
        
        // Code généré appelant Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Diffusion.IDiffusionGEService.ChargerModeleSvgGE
        public virtual Lanlavik.Data.BusinessResult<ModeleSvgGE> ChargerModeleSvgGE(int domaineId, string codeModele) {
            // Opens the pair for loading one model on the stub side.
            this.BeforeCall("ChargerModeleSvgGE");
            try {
                int i = 0;
                for (; true; i = (i + 1)) {
                    try {
                        // domaineId and codeModele are forwarded as given.
                        Lanlavik.Data.BusinessResult<ModeleSvgGE> resultSynchroneInContainer = base.InnerInterface.ChargerModeleSvgGE(domaineId, codeModele);
                        return resultSynchroneInContainer;
                    }
                    catch (System.Exception generatedExceptionName) {
                        // The attempt index goes up by one per granted retry.
                        if (this.OnExceptionCall(generatedExceptionName, i)) {
                            continue;
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                // Closes the pair.
                this.AfterCall("ChargerModeleSvgGE");
            }
        }
        
        // Code généré appelant Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Diffusion.IDiffusionGEService.ExisteModeleSvgGE
        public virtual Lanlavik.Data.BusinessResult<bool> ExisteModeleSvgGE(int domaineId, string codeModele) {
            // Opens the pair for the existence check.
            this.BeforeCall("ExisteModeleSvgGE");
            try {
                int i = 0;
                for (; true; i = (i + 1)) {
                    try {
                        // The bool is returned inside BusinessResult, exactly as the
                        // implementation produced it.
                        Lanlavik.Data.BusinessResult<bool> resultSynchroneInContainer = base.InnerInterface.ExisteModeleSvgGE(domaineId, codeModele);
                        return resultSynchroneInContainer;
                    }
                    catch (System.Exception generatedExceptionName) {
                        // A retry repeats the same check.
                        if (this.OnExceptionCall(generatedExceptionName, i)) {
                            continue;
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                // Closes the pair.
                this.AfterCall("ExisteModeleSvgGE");
            }
        }
        
        // Code généré appelant Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Diffusion.IDiffusionGEService.EnregistrerModeleSvgGE
        public virtual Lanlavik.Data.BusinessResult EnregistrerModeleSvgGE(ModeleSvgGE modeleSvg) {
            // Opens the pair for saving a model on the stub side.
            this.BeforeCall("EnregistrerModeleSvgGE");
            try {
                int i = 0;
                for (; true; i = (i + 1)) {
                    try {
                        // The same modeleSvg instance goes to the implementation on each attempt.
                        Lanlavik.Data.BusinessResult resultSynchroneInContainer = base.InnerInterface.EnregistrerModeleSvgGE(modeleSvg);
                        return resultSynchroneInContainer;
                    }
                    catch (System.Exception generatedExceptionName) {
                        // The decision to retry is left to the StandardServiceStubBase hook.
                        if (this.OnExceptionCall(generatedExceptionName, i)) {
                            continue;
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                // Closes the pair.
                this.AfterCall("EnregistrerModeleSvgGE");
            }
        }
        
        // Code généré appelant Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Diffusion.IDiffusionGEService.SupprimerModeleSvgGE
        public virtual Lanlavik.Data.BusinessResult SupprimerModeleSvgGE(int domaineId, string codeModele) {
            // Opens the pair for deleting a model, keyed by domain and code.
            this.BeforeCall("SupprimerModeleSvgGE");
            try {
                int i = 0;
                for (; true; i = (i + 1)) {
                    try {
                        // Both keys are forwarded unchanged, and a status-only result comes back.
                        Lanlavik.Data.BusinessResult resultSynchroneInContainer = base.InnerInterface.SupprimerModeleSvgGE(domaineId, codeModele);
                        return resultSynchroneInContainer;
                    }
                    catch (System.Exception generatedExceptionName) {
                        // A granted retry sends the delete again with the same keys.
                        if (this.OnExceptionCall(generatedExceptionName, i)) {
                            continue;
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                // Closes the last hook pair in this class; it runs once per call, whatever the
                // number of attempts.
                this.AfterCall("SupprimerModeleSvgGE");
            }
        }
    }
}
