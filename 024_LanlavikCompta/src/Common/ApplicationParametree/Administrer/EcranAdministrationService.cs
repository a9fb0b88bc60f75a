/*
 * Two adapters bridge the screen-administration contracts in opposite directions. The first
 * exposes IEcranAdministrationService on top of a proxy base whose inner channel is typed
 * IEcranAdministrationServiceDynamic_ForWCF. The second exposes
 * IEcranAdministrationServiceDynamic_ForWCF on top of a stub base whose inner object is an
 * IEcranAdministrationService. Every method in both classes uses one wrapper: BeforeCall with the
 * operation name, a loop that passes the arguments unchanged to base.InnerInterface and returns
 * its BusinessResult, OnExceptionCall with the exception and attempt index to choose retry or
 * rethrow, and AfterCall in a finally block. The classes share no state, and their operations
 * match name for name and parameter for parameter.
 */
namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
    using System;
    using System.Collections.Generic;
    using System.ServiceModel;
    
    
    /// <summary>
    /// Proxy that callers use through IEcranAdministrationService. Each operation is forwarded to
    /// base.InnerInterface, the ForWCF-typed channel held by ServiceProxyBase, so the two
    /// interfaces must keep identical operations for this forwarding to compile.
    /// </summary>
    public class EcranAdministrationServiceDynamic_ForWCF_Adapter : Lanlavik.ServiceModel.Runtime.Proxies.ServiceProxyBase<IEcranAdministrationServiceDynamic_ForWCF>, IEcranAdministrationService, Lanlavik.ServiceModel.IServiceBase {
        
        /// <summary>
        /// Passes all four arguments to ServiceProxyBase untouched; the endpoint configuration
        /// name, the configuration file, the client context and the service provider are
        /// interpreted there, not in this class.
        /// </summary>
        public EcranAdministrationServiceDynamic_ForWCF_Adapter(string endpointConfigurationName, string wcfFileConfig, Lanlavik.ServiceModel.ClientContextBase context, Lanlavik.ServiceModel.ServiceProvider serviceProvider) : 
                base(endpointConfigurationName, wcfFileConfig, context, serviceProvider) {
        }
        #region IEcranAdministrationService._Partial
        #endregion
        
        #region IEcranAdministrationService Members

        
        /// <summary>
        /// Sends the added, modified and deleted screen lists together in one call, along with the
        /// formula information and perimeter scope. The server therefore receives all three change
        /// sets at once rather than one call per list.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult EnregistrerListeParamEcran(System.Collections.Generic.IList<ParamEcran> listeEcranAjoute, System.Collections.Generic.IList<ParamEcran> listeEcranModifie, System.Collections.Generic.IList<ParamEcran> listeEcranSupprime, ApplicationParametree.Administrer.InformationFormulePourModificationEcran ensembleFormule, System.Collections.Generic.IEnumerable<System.Guid> listePerimetreId, System.Guid perimetreVersionId) {
            // BeforeCall runs once per public call, before the first attempt, and never again on
            // retries. It is paired with the AfterCall in the finally block below.
            this.BeforeCall("EnregistrerListeParamEcran");
            try {
                // The loop has no bound of its own and leaves only by a return or a rethrow, so
                // OnExceptionCall alone decides how many attempts happen. i counts failed
                // attempts: it is 0 on the first try, 1 after one retry, and so on.
                for (int i = 0; (true); i = (i + 1)) {
                    try {
                        // On a retry, the same argument references are sent again, so the lists
                        // carry whatever state they hold at that moment.
                        Lanlavik.Data.BusinessResult result = base.InnerInterface.EnregistrerListeParamEcran(listeEcranAjoute, listeEcranModifie, listeEcranSupprime, ensembleFormule, listePerimetreId, perimetreVersionId);
                        return result;
                    }
                    catch (System.Exception ex) {
                        // Example: the first attempt throws, OnExceptionCall(ex, 0) returns true,
                        // and i becomes 1. If the second attempt then succeeds, its result is
                        // returned and AfterCall still runs exactly once.
                        if ((this.OnExceptionCall(ex, i) == true)) {
                            continue;
                        }
                        else {
                            // A bare throw rethrows the caught exception with its original stack
                            // trace, so callers see the inner channel's failure rather than one
                            // raised here.
                            throw;
                        }
                    }
                }
            }
            finally {
                // Runs whether the call returns, rethrows, or retries several times, so every
                // BeforeCall for this operation is matched by exactly one AfterCall.
                this.AfterCall("EnregistrerListeParamEcran");
            }
        }
        
        /// <summary>
        /// Returns grid elements for one screen within the given perimeters. versionId is nullable
        /// and is forwarded as is, so null reaches the inner channel unchanged.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<ApplicationParametree.Administrer.ElementGrilleEcran>> ObtenirListeElementGrilleEcran(System.Guid ecranId, System.Collections.Generic.List<System.Guid> listePerimetreId, System.Guid perimetreVersionId, System.Nullable<System.Guid> versionId) {
            // The operation name passed here must match the one in the finally block for the two
            // hooks to pair up by name.
            this.BeforeCall("ObtenirListeElementGrilleEcran");
            try {
                // Same retry loop as the other operations: only a true result from OnExceptionCall
                // leads to another attempt.
                for (int i = 0; (true); i = (i + 1)) {
                    try {
                        Lanlavik.Data.BusinessResult<System.Collections.Generic.List<ApplicationParametree.Administrer.ElementGrilleEcran>> result = base.InnerInterface.ObtenirListeElementGrilleEcran(ecranId, listePerimetreId, perimetreVersionId, versionId);
                        return result;
                    }
                    catch (System.Exception ex) {
                        // The attempt index lets OnExceptionCall tell a first failure (0) from a
                        // repeated one.
                        if ((this.OnExceptionCall(ex, i) == true)) {
                            continue;
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                // Called even when OnExceptionCall declines a retry and the exception propagates.
                this.AfterCall("ObtenirListeElementGrilleEcran");
            }
        }
        
        /// <summary>
        /// Fetches screen parameters for a list of perimeter ids at a perimeter version. Unlike the
        /// grid query above, no screen id narrows the result.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<ApplicationParametree.Administrer.ParamEcran>> ObtenirListeParamEcranSelonPerimetre(System.Collections.Generic.List<System.Guid> listePerimetreId, System.Guid perimetreVersionId, System.Nullable<System.Guid> versionId) {
            // Bracketing hook before any attempt is made.
            this.BeforeCall("ObtenirListeParamEcranSelonPerimetre");
            try {
                for (int i = 0; (true); i = (i + 1)) {
                    try {
                        // The typed BusinessResult returned by the inner channel is handed back to
                        // the caller without inspection; any success or error state it carries
                        // passes through unchanged.
                        Lanlavik.Data.BusinessResult<System.Collections.Generic.List<ApplicationParametree.Administrer.ParamEcran>> result = base.InnerInterface.ObtenirListeParamEcranSelonPerimetre(listePerimetreId, perimetreVersionId, versionId);
                        return result;
                    }
                    catch (System.Exception ex) {
                        // Retrying restarts the whole remote call with fresh arguments taken from
                        // the same references.
                        if ((this.OnExceptionCall(ex, i) == true)) {
                            continue;
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                // Closes the bracket opened by BeforeCall for this operation.
                this.AfterCall("ObtenirListeParamEcranSelonPerimetre");
            }
        }
        
        /// <summary>
        /// Looks up one screen parameter by a data element, passed both as an id and as a business
        /// code string. Both values are forwarded together; this class does not check that they
        /// agree.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<ApplicationParametree.Administrer.ParamEcran> ObtenirPremierParamEcranUtilisantDonneeDansFormuleExtraction(System.Guid donneeId, string donneeCodeMetier, System.Collections.Generic.List<System.Guid> listePerimetreId, System.Guid perimetreVersionId, System.Nullable<System.Guid> versionId) {
            this.BeforeCall("ObtenirPremierParamEcranUtilisantDonneeDansFormuleExtraction");
            try {
                for (int i = 0; (true); i = (i + 1)) {
                    try {
                        // A single ParamEcran comes back wrapped in BusinessResult; this proxy
                        // does not unwrap or validate it.
                        Lanlavik.Data.BusinessResult<ApplicationParametree.Administrer.ParamEcran> result = base.InnerInterface.ObtenirPremierParamEcranUtilisantDonneeDansFormuleExtraction(donneeId, donneeCodeMetier, listePerimetreId, perimetreVersionId, versionId);
                        return result;
                    }
                    catch (System.Exception ex) {
                        // A true answer sends control back to the loop header, where i is
                        // incremented before the next attempt.
                        if ((this.OnExceptionCall(ex, i) == true)) {
                            continue;
                        }
                        else {
                            // Rethrowing skips any further attempts, but the finally block still
                            // runs.
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("ObtenirPremierParamEcranUtilisantDonneeDansFormuleExtraction");
            }
        }
        
        /// <summary>
        /// The only query here without a nullable versionId: just the screen id and perimeter
        /// version are forwarded.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<ApplicationParametree.Administrer.ParamRegleReaffectationCascade>> ObtenirListeParamRegleReaffectationCascade(System.Guid ecranId, System.Guid perimetreVersionId) {
            this.BeforeCall("ObtenirListeParamRegleReaffectationCascade");
            try {
                for (int i = 0; (true); i = (i + 1)) {
                    try {
                        // Forwarded unchanged to the ForWCF inner channel.
                        Lanlavik.Data.BusinessResult<System.Collections.Generic.List<ApplicationParametree.Administrer.ParamRegleReaffectationCascade>> result = base.InnerInterface.ObtenirListeParamRegleReaffectationCascade(ecranId, perimetreVersionId);
                        return result;
                    }
                    catch (System.Exception ex) {
                        // Retry decision is delegated to the base class, which receives both the
                        // exception and the attempt count.
                        if ((this.OnExceptionCall(ex, i) == true)) {
                            continue;
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                // Runs once per call regardless of how many attempts were made.
                this.AfterCall("ObtenirListeParamRegleReaffectationCascade");
            }
        }
        
        /// <summary>
        /// Forwards the code, title, a perimeter id, a screen id and an active perimeter id; the
        /// uniqueness check itself happens behind InnerInterface. The answer comes only as an
        /// untyped BusinessResult.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult VerifierUnicite(string code, string titre, System.Guid perimetreId, System.Guid ecranId, System.Guid perimetreIdActif) {
            this.BeforeCall("VerifierUnicite");
            try {
                for (int i = 0; (true); i = (i + 1)) {
                    try {
                        // Both perimeterId and perimeterIdActif are plain Guids and are passed
                        // positionally, so swapping them at a call site would not be caught by the
                        // compiler.
                        Lanlavik.Data.BusinessResult result = base.InnerInterface.VerifierUnicite(code, titre, perimetreId, ecranId, perimetreIdActif);
                        return result;
                    }
                    catch (System.Exception ex) {
                        // Same retry rule as every other operation in this class.
                        if ((this.OnExceptionCall(ex, i) == true)) {
                            continue;
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                // Matching AfterCall for VerifierUnicite.
                this.AfterCall("VerifierUnicite");
            }
        }
        
        /// <summary>
        /// Takes an enumerable of screen ids and returns a list of Guids; which of the input
        /// screens appear in the result is decided by the inner implementation.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<System.Guid>> ObtenirListeEcranUtilise(System.Collections.Generic.IEnumerable<System.Guid> listeEcranId, System.Guid perimetreVersionId, System.Nullable<System.Guid> versionId) {
            this.BeforeCall("ObtenirListeEcranUtilise");
            try {
                for (int i = 0; (true); i = (i + 1)) {
                    try {
                        // The enumerable is passed as received, so the inner side may enumerate
                        // it, and a retry may enumerate it again.
                        Lanlavik.Data.BusinessResult<System.Collections.Generic.List<System.Guid>> result = base.InnerInterface.ObtenirListeEcranUtilise(listeEcranId, perimetreVersionId, versionId);
                        return result;
                    }
                    catch (System.Exception ex) {
                        // On retry the same IEnumerable is handed over again, not a materialized
                        // copy.
                        if ((this.OnExceptionCall(ex, i) == true)) {
                            continue;
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                // Paired closing hook.
                this.AfterCall("ObtenirListeEcranUtilise");
            }
        }
        
        /// <summary>
        /// Saves suppression and reassignment rules grouped in one
        /// EnsembleListesReglesOrigineDeclenchement, scoped by perimeter ids, perimeter version and
        /// an optional version.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult EnregistrerListeParamRegleSuppressionReaffectation(ApplicationParametree.Administrer.EnsembleListesReglesOrigineDeclenchement listesPourMAJOrigineDeclenchement, System.Collections.Generic.IEnumerable<System.Guid> listePerimetreId, System.Guid perimetreVersionId, System.Nullable<System.Guid> versionId) {
            this.BeforeCall("EnregistrerListeParamRegleSuppressionReaffectation");
            try {
                for (int i = 0; (true); i = (i + 1)) {
                    try {
                        // The grouped rule object travels as a single argument, so all its lists
                        // reach the inner side in one call.
                        Lanlavik.Data.BusinessResult result = base.InnerInterface.EnregistrerListeParamRegleSuppressionReaffectation(listesPourMAJOrigineDeclenchement, listePerimetreId, perimetreVersionId, versionId);
                        return result;
                    }
                    catch (System.Exception ex) {
                        // A retried save resends the same rule lists; whether a repeated save is
                        // harmless depends on the inner implementation.
                        if ((this.OnExceptionCall(ex, i) == true)) {
                            continue;
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                // Closing hook, run after success, rethrow or any retry sequence.
                this.AfterCall("EnregistrerListeParamRegleSuppressionReaffectation");
            }
        }
        
        /// <summary>
        /// Returns the filtered business-class relations for one screen; this method and the sorted
        /// variant below differ only in the type they return.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<ApplicationParametree.Administrer.RelationClasseMetierFiltree>> ObtenirListeRelationClasseMetierFiltreePourEcranId(System.Guid ecranId, System.Guid perimetreVersionId, System.Nullable<System.Guid> versionId) {
            this.BeforeCall("ObtenirListeRelationClasseMetierFiltreePourEcranId");
            try {
                for (int i = 0; (true); i = (i + 1)) {
                    try {
                        // Forwarded with the screen id, perimeter version and optional version
                        // unchanged.
                        Lanlavik.Data.BusinessResult<System.Collections.Generic.List<ApplicationParametree.Administrer.RelationClasseMetierFiltree>> result = base.InnerInterface.ObtenirListeRelationClasseMetierFiltreePourEcranId(ecranId, perimetreVersionId, versionId);
                        return result;
                    }
                    catch (System.Exception ex) {
                        // Retry path identical to the other queries.
                        if ((this.OnExceptionCall(ex, i) == true)) {
                            continue;
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                // Paired AfterCall for this operation name.
                this.AfterCall("ObtenirListeRelationClasseMetierFiltreePourEcranId");
            }
        }
        
        /// <summary>
        /// Counterpart to the filtered-relations query, returning RelationClasseMetierTriee items
        /// for the same screen and version scope.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<ApplicationParametree.Administrer.RelationClasseMetierTriee>> ObtenirListeRelationClasseMetierTrieePourEcranId(System.Guid ecranId, System.Guid perimetreVersionId, System.Nullable<System.Guid> versionId) {
            this.BeforeCall("ObtenirListeRelationClasseMetierTrieePourEcranId");
            try {
                for (int i = 0; (true); i = (i + 1)) {
                    try {
                        // The result is passed back without checking whether the inner call
                        // reported success.
                        Lanlavik.Data.BusinessResult<System.Collections.Generic.List<ApplicationParametree.Administrer.RelationClasseMetierTriee>> result = base.InnerInterface.ObtenirListeRelationClasseMetierTrieePourEcranId(ecranId, perimetreVersionId, versionId);
                        return result;
                    }
                    catch (System.Exception ex) {
                        // Only a true result from OnExceptionCall triggers another attempt.
                        if ((this.OnExceptionCall(ex, i) == true)) {
                            continue;
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                // Always reached, so hooks stay balanced even on failure.
                this.AfterCall("ObtenirListeRelationClasseMetierTrieePourEcranId");
            }
        }
        
        /// <summary>
        /// Last operation of the proxy: validation rules for one screen, scoped the same way as the
        /// relation queries above.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<ApplicationParametree.Administrer.ParamRegleValidation>> ObtenirListeRegleValidationPourEcranId(System.Guid ecranId, System.Guid perimetreVersionId, System.Nullable<System.Guid> versionId) {
            this.BeforeCall("ObtenirListeRegleValidationPourEcranId");
            try {
                for (int i = 0; (true); i = (i + 1)) {
                    try {
                        // Forwarded untouched to the inner channel.
                        Lanlavik.Data.BusinessResult<System.Collections.Generic.List<ApplicationParametree.Administrer.ParamRegleValidation>> result = base.InnerInterface.ObtenirListeRegleValidationPourEcranId(ecranId, perimetreVersionId, versionId);
                        return result;
                    }
                    catch (System.Exception ex) {
                        // Returning false from OnExceptionCall ends the loop through the rethrow
                        // below.
                        if ((this.OnExceptionCall(ex, i) == true)) {
                            continue;
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                // Closes the bracket for the final operation.
                this.AfterCall("ObtenirListeRegleValidationPourEcranId");
            }
        }
        #endregion
    }
    
    /// <summary>
    /// Stub on the other side of the bridge. It implements the ForWCF contract and forwards every
    /// operation to an IEcranAdministrationService held as InnerInterface by
    /// StandardServiceStubBase, so its methods mirror the proxy's exactly.
    /// </summary>
    public class EcranAdministrationService_Adapter : Lanlavik.ServiceModel.Runtime.Proxies.StandardServiceStubBase<IEcranAdministrationService>, IEcranAdministrationServiceDynamic_ForWCF {
        
        /// <summary>
        /// The constructor sets nothing. InnerInterface, which every method below calls through,
        /// belongs to the base class.
        /// </summary>
        public EcranAdministrationService_Adapter() {
        }
        
        #region IEcranAdministrationServiceDynamic_ForWCF._Partial
        #endregion
        
        #region IEcranAdministrationServiceDynamic_ForWCF Members

        
        /// <summary>
        /// Receives the three screen change lists and forwards them in the same order to the
        /// IEcranAdministrationService implementation.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult EnregistrerListeParamEcran(System.Collections.Generic.IList<ParamEcran> listeEcranAjoute, System.Collections.Generic.IList<ParamEcran> listeEcranModifie, System.Collections.Generic.IList<ParamEcran> listeEcranSupprime, ApplicationParametree.Administrer.InformationFormulePourModificationEcran ensembleFormule, System.Collections.Generic.IEnumerable<System.Guid> listePerimetreId, System.Guid perimetreVersionId) {
            // Hooks use the same operation names as the proxy, so one name identifies the
            // operation on both sides.
            this.BeforeCall("EnregistrerListeParamEcran");
            try {
                // The stub has its own retry loop, independent of the proxy's. Its attempts are
                // governed by this class's OnExceptionCall, and the attempt counter restarts at 0
                // for each incoming call.
                for (int i = 0; (true); i = (i + 1)) {
                    try {
                        // Calls the implementation directly with the arguments exactly as they
                        // were received.
                        Lanlavik.Data.BusinessResult result = base.InnerInterface.EnregistrerListeParamEcran(listeEcranAjoute, listeEcranModifie, listeEcranSupprime, ensembleFormule, listePerimetreId, perimetreVersionId);
                        return result;
                    }
                    catch (System.Exception ex) {
                        // Example: if the implementation throws twice, OnExceptionCall is
                        // consulted with i = 0 and then i = 1, and a false answer at either point
                        // rethrows.
                        if ((this.OnExceptionCall(ex, i) == true)) {
                            continue;
                        }
                        else {
                            // Preserves the implementation's stack trace for whatever code called
                            // the stub.
                            throw;
                        }
                    }
                }
            }
            finally {
                // Paired with BeforeCall whatever the outcome.
                this.AfterCall("EnregistrerListeParamEcran");
            }
        }
        
        /// <summary>
        /// Grid-element query forwarded to the implementation; the null-or-Guid versionId crosses
        /// unchanged.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<ApplicationParametree.Administrer.ElementGrilleEcran>> ObtenirListeElementGrilleEcran(System.Guid ecranId, System.Collections.Generic.List<System.Guid> listePerimetreId, System.Guid perimetreVersionId, System.Nullable<System.Guid> versionId) {
            this.BeforeCall("ObtenirListeElementGrilleEcran");
            try {
                for (int i = 0; (true); i = (i + 1)) {
                    try {
                        // Typed result returned as the implementation produced it.
                        Lanlavik.Data.BusinessResult<System.Collections.Generic.List<ApplicationParametree.Administrer.ElementGrilleEcran>> result = base.InnerInterface.ObtenirListeElementGrilleEcran(ecranId, listePerimetreId, perimetreVersionId, versionId);
                        return result;
                    }
                    catch (System.Exception ex) {
                        // Retry decision made by the stub base, not by the implementation.
                        if ((this.OnExceptionCall(ex, i) == true)) {
                            continue;
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                // Closing hook for the stub's grid query.
                this.AfterCall("ObtenirListeElementGrilleEcran");
            }
        }
        
        /// <summary>
        /// Perimeter-scoped screen parameter query, forwarded one to one.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<ApplicationParametree.Administrer.ParamEcran>> ObtenirListeParamEcranSelonPerimetre(System.Collections.Generic.List<System.Guid> listePerimetreId, System.Guid perimetreVersionId, System.Nullable<System.Guid> versionId) {
            this.BeforeCall("ObtenirListeParamEcranSelonPerimetre");
            try {
                for (int i = 0; (true); i = (i + 1)) {
                    try {
                        // No conversion happens between the contracts: the List of perimeter ids
                        // is the same reference the stub received.
                        Lanlavik.Data.BusinessResult<System.Collections.Generic.List<ApplicationParametree.Administrer.ParamEcran>> result = base.InnerInterface.ObtenirListeParamEcranSelonPerimetre(listePerimetreId, perimetreVersionId, versionId);
                        return result;
                    }
                    catch (System.Exception ex) {
                        // Continues to the next attempt with i incremented.
                        if ((this.OnExceptionCall(ex, i) == true)) {
                            continue;
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                // Runs once per incoming call.
                this.AfterCall("ObtenirListeParamEcranSelonPerimetre");
            }
        }
        
        /// <summary>
        /// Lookup of the first screen parameter using a data element, forwarded with both the id
        /// and the business code.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<ApplicationParametree.Administrer.ParamEcran> ObtenirPremierParamEcranUtilisantDonneeDansFormuleExtraction(System.Guid donneeId, string donneeCodeMetier, System.Collections.Generic.List<System.Guid> listePerimetreId, System.Guid perimetreVersionId, System.Nullable<System.Guid> versionId) {
            this.BeforeCall("ObtenirPremierParamEcranUtilisantDonneeDansFormuleExtraction");
            try {
                for (int i = 0; (true); i = (i + 1)) {
                    try {
                        // Single ParamEcran result passed back inside its BusinessResult.
                        Lanlavik.Data.BusinessResult<ApplicationParametree.Administrer.ParamEcran> result = base.InnerInterface.ObtenirPremierParamEcranUtilisantDonneeDansFormuleExtraction(donneeId, donneeCodeMetier, listePerimetreId, perimetreVersionId, versionId);
                        return result;
                    }
                    catch (System.Exception ex) {
                        // Same retry rule as the proxy side.
                        if ((this.OnExceptionCall(ex, i) == true)) {
                            continue;
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                // Closing hook.
                this.AfterCall("ObtenirPremierParamEcranUtilisantDonneeDansFormuleExtraction");
            }
        }
        
        /// <summary>
        /// Cascade reassignment rules for a screen, with no optional version argument, just as in
        /// the proxy.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<ApplicationParametree.Administrer.ParamRegleReaffectationCascade>> ObtenirListeParamRegleReaffectationCascade(System.Guid ecranId, System.Guid perimetreVersionId) {
            this.BeforeCall("ObtenirListeParamRegleReaffectationCascade");
            try {
                for (int i = 0; (true); i = (i + 1)) {
                    try {
                        // Forwarded to the implementation as is.
                        Lanlavik.Data.BusinessResult<System.Collections.Generic.List<ApplicationParametree.Administrer.ParamRegleReaffectationCascade>> result = base.InnerInterface.ObtenirListeParamRegleReaffectationCascade(ecranId, perimetreVersionId);
                        return result;
                    }
                    catch (System.Exception ex) {
                        // A true answer leads to another attempt.
                        if ((this.OnExceptionCall(ex, i) == true)) {
                            continue;
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                // Matching AfterCall.
                this.AfterCall("ObtenirListeParamRegleReaffectationCascade");
            }
        }
        
        /// <summary>
        /// Uniqueness check forwarded with the same five arguments in the same order as the proxy's
        /// version.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult VerifierUnicite(string code, string titre, System.Guid perimetreId, System.Guid ecranId, System.Guid perimetreIdActif) {
            this.BeforeCall("VerifierUnicite");
            try {
                for (int i = 0; (true); i = (i + 1)) {
                    try {
                        // The untyped BusinessResult comes straight from the implementation.
                        Lanlavik.Data.BusinessResult result = base.InnerInterface.VerifierUnicite(code, titre, perimetreId, ecranId, perimetreIdActif);
                        return result;
                    }
                    catch (System.Exception ex) {
                        // The retry rule is unchanged here.
                        if ((this.OnExceptionCall(ex, i) == true)) {
                            continue;
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                // Closing hook for VerifierUnicite on the stub side.
                this.AfterCall("VerifierUnicite");
            }
        }
        
        /// <summary>
        /// Used-screen query; the IEnumerable of ids is forwarded without being copied into a list.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<System.Guid>> ObtenirListeEcranUtilise(System.Collections.Generic.IEnumerable<System.Guid> listeEcranId, System.Guid perimetreVersionId, System.Nullable<System.Guid> versionId) {
            this.BeforeCall("ObtenirListeEcranUtilise");
            try {
                for (int i = 0; (true); i = (i + 1)) {
                    try {
                        // The implementation decides which ids come back.
                        Lanlavik.Data.BusinessResult<System.Collections.Generic.List<System.Guid>> result = base.InnerInterface.ObtenirListeEcranUtilise(listeEcranId, perimetreVersionId, versionId);
                        return result;
                    }
                    catch (System.Exception ex) {
                        // On a retry the same enumerable is passed again.
                        if ((this.OnExceptionCall(ex, i) == true)) {
                            continue;
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                // Paired closing hook.
                this.AfterCall("ObtenirListeEcranUtilise");
            }
        }
        
        /// <summary>
        /// Rule-save operation forwarded with the grouped rule lists and scope arguments.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult EnregistrerListeParamRegleSuppressionReaffectation(ApplicationParametree.Administrer.EnsembleListesReglesOrigineDeclenchement listesPourMAJOrigineDeclenchement, System.Collections.Generic.IEnumerable<System.Guid> listePerimetreId, System.Guid perimetreVersionId, System.Nullable<System.Guid> versionId) {
            this.BeforeCall("EnregistrerListeParamRegleSuppressionReaffectation");
            try {
                for (int i = 0; (true); i = (i + 1)) {
                    try {
                        // A retry resends the identical rule container to the implementation.
                        Lanlavik.Data.BusinessResult result = base.InnerInterface.EnregistrerListeParamRegleSuppressionReaffectation(listesPourMAJOrigineDeclenchement, listePerimetreId, perimetreVersionId, versionId);
                        return result;
                    }
                    catch (System.Exception ex) {
                        // The stub base decides whether the failure is worth another attempt.
                        if ((this.OnExceptionCall(ex, i) == true)) {
                            continue;
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                // Runs after success or failure.
                this.AfterCall("EnregistrerListeParamRegleSuppressionReaffectation");
            }
        }
        
        /// <summary>
        /// Filtered-relation query for one screen, forwarded one to one.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<ApplicationParametree.Administrer.RelationClasseMetierFiltree>> ObtenirListeRelationClasseMetierFiltreePourEcranId(System.Guid ecranId, System.Guid perimetreVersionId, System.Nullable<System.Guid> versionId) {
            this.BeforeCall("ObtenirListeRelationClasseMetierFiltreePourEcranId");
            try {
                for (int i = 0; (true); i = (i + 1)) {
                    try {
                        // Returned without inspection.
                        Lanlavik.Data.BusinessResult<System.Collections.Generic.List<ApplicationParametree.Administrer.RelationClasseMetierFiltree>> result = base.InnerInterface.ObtenirListeRelationClasseMetierFiltreePourEcranId(ecranId, perimetreVersionId, versionId);
                        return result;
                    }
                    catch (System.Exception ex) {
                        // Same retry path as every other stub method.
                        if ((this.OnExceptionCall(ex, i) == true)) {
                            continue;
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                // Closing hook.
                this.AfterCall("ObtenirListeRelationClasseMetierFiltreePourEcranId");
            }
        }
        
        /// <summary>
        /// Sorted-relation query, the counterpart of the filtered one above.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<ApplicationParametree.Administrer.RelationClasseMetierTriee>> ObtenirListeRelationClasseMetierTrieePourEcranId(System.Guid ecranId, System.Guid perimetreVersionId, System.Nullable<System.Guid> versionId) {
            this.BeforeCall("ObtenirListeRelationClasseMetierTrieePourEcranId");
            try {
                for (int i = 0; (true); i = (i + 1)) {
                    try {
                        // Forwarded unchanged to the implementation.
                        Lanlavik.Data.BusinessResult<System.Collections.Generic.List<ApplicationParametree.Administrer.RelationClasseMetierTriee>> result = base.InnerInterface.ObtenirListeRelationClasseMetierTrieePourEcranId(ecranId, perimetreVersionId, versionId);
                        return result;
                    }
                    catch (System.Exception ex) {
                        // A true answer leads to another attempt with i incremented.
                        if ((this.OnExceptionCall(ex, i) == true)) {
                            continue;
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                // Matching AfterCall for the sorted-relation query.
                this.AfterCall("ObtenirListeRelationClasseMetierTrieePourEcranId");
            }
        }
        
        /// <summary>
        /// Validation-rule query for one screen, the last operation mirrored by the stub.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<ApplicationParametree.Administrer.ParamRegleValidation>> ObtenirListeRegleValidationPourEcranId(System.Guid ecranId, System.Guid perimetreVersionId, System.Nullable<System.Guid> versionId) {
            this.BeforeCall("ObtenirListeRegleValidationPourEcranId");
            try {
                for (int i = 0; (true); i = (i + 1)) {
                    try {
                        // Result passed back as the implementation returned it.
                        Lanlavik.Data.BusinessResult<System.Collections.Generic.List<ApplicationParametree.Administrer.ParamRegleValidation>> result = base.InnerInterface.ObtenirListeRegleValidationPourEcranId(ecranId, perimetreVersionId, versionId);
                        return result;
                    }
                    catch (System.Exception ex) {
                        // A false answer ends the loop through the rethrow.
                        if ((this.OnExceptionCall(ex, i) == true)) {
                            continue;
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                // Final closing hook, balancing BeforeCall for this operation.
                this.AfterCall("ObtenirListeRegleValidationPourEcranId");
            }
        }
        #endregion
    }
}
