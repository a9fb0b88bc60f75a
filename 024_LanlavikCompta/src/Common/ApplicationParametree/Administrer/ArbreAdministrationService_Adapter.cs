/*
 * Wraps every operation of the IArbreAdministrationService interface in one shared call pattern.
 * Each public method calls BeforeCall with its own name, passes its arguments unchanged to the
 * InnerInterface held by StandardServiceStubBase, and returns that result as it is. When an
 * attempt throws, the exception and the zero-based attempt index go to OnExceptionCall: true
 * repeats the same call, and anything else rethrows the original exception. AfterCall runs in a
 * finally block, so it fires once per public call whether the call returns or throws, but not if
 * BeforeCall itself throws. The class holds no fields of its own; the inner service and the retry
 * policy both come from the base stub.
 */
namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer {
    using Lanlavik.Data;
    using System;
    using System.Collections.Generic;
    
    
    /// <summary>
    /// Exposes the IArbreAdministrationServiceDynamic_ForWCF contract on top of an
    /// IArbreAdministrationService instance held by the base stub. Every member is virtual, so a
    /// subclass can wrap a single operation and leave the others as they are. An override that
    /// skips BeforeCall or AfterCall breaks the pairing the base receives for every other call.
    /// </summary>
    public class ArbreAdministrationService_Adapter : Lanlavik.ServiceModel.Runtime.Proxies.StandardServiceStubBase<IArbreAdministrationService>, IArbreAdministrationServiceDynamic_ForWCF {
        
        /// <summary>
        /// Passes the two Guids and the nullable versionId to the inner service and returns its
        /// BusinessResult&lt;Guid&gt; unchanged. A null versionId is passed on as null; no default
        /// replaces it here.
        /// </summary>
        public virtual BusinessResult<System.Guid> ObtenirProcessusIdPourArbreId(System.Guid arbreId, System.Guid perimetreVersionId, System.Nullable<System.Guid> versionId) {
            // BeforeCall and AfterCall receive the method name as a literal string. A copied
            // method must rename both literals, or the two notifications will name different
            // operations.
            this.BeforeCall("ObtenirProcessusIdPourArbreId");
            // BeforeCall sits outside this try, so an exception thrown by BeforeCall skips the
            // finally, and AfterCall is never called for that invocation.
            try {
                // i counts the attempts that have already failed: 0 on the first try, 1 on the
                // first retry, and so on.
                int i = 0;
                // The loop has no exit condition of its own. It ends only through the return or a
                // rethrow, so OnExceptionCall alone decides how many attempts are made.
                for (; ; i = (i + 1)) {
                    try {
                        // Every attempt receives exactly the same argument values; nothing is
                        // recomputed between retries.
                        return base.InnerInterface.ObtenirProcessusIdPourArbreId(arbreId, perimetreVersionId, versionId);
                    }
                    catch (System.Exception ex) {
                        // Trace: the first call fails and OnExceptionCall(ex, 0) returns true, so
                        // i becomes 1 and the call is made again. If that attempt also fails and
                        // OnExceptionCall(ex, 1) returns false, the second exception propagates to
                        // the caller.
                        if ((base.OnExceptionCall(ex, i) == true)) {
                            continue;
                        }
                        else {
                            // A bare throw rethrows the caught exception with its original stack
                            // trace, so the caller sees the inner failure and not a new exception
                            // raised here.
                            throw;
                        }
                    }
                }
            }
            finally {
                // Runs once per public call, after the last attempt and on both success and
                // failure; it never runs once per retry.
                this.AfterCall("ObtenirProcessusIdPourArbreId");
            }
        }
        
        /// <summary>
        /// Uses the same forward-and-retry wrapper and returns the inner BusinessResult carrying a
        /// List&lt;Guid&gt;. The IList of perimeter ids is the same instance on every attempt, so
        /// any change the inner service makes to it carries over into a retry.
        /// </summary>
        public virtual BusinessResult<System.Collections.Generic.List<System.Guid>> ObtenirListeParamArbreIdProcessusModifiable(System.Collections.Generic.IList<System.Guid> listePerimetreId, System.Guid perimetreVersionId, System.Nullable<System.Guid> versionId) {
            this.BeforeCall("ObtenirListeParamArbreIdProcessusModifiable");
            try {
                // i is local to this invocation, so concurrent or consecutive calls never share an
                // attempt count.
                int i = 0;
                for (; ; i = (i + 1)) {
                    try {
                        // The return leaves the loop at once; the finally block still runs before
                        // control reaches the caller.
                        return base.InnerInterface.ObtenirListeParamArbreIdProcessusModifiable(listePerimetreId, perimetreVersionId, versionId);
                    }
                    catch (System.Exception ex) {
                        // OnExceptionCall receives the exception from the latest attempt only;
                        // earlier exceptions from the same invocation are discarded.
                        if ((base.OnExceptionCall(ex, i) == true)) {
                            continue;
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("ObtenirListeParamArbreIdProcessusModifiable");
            }
        }
        
        /// <summary>
        /// Passes the tree id, a sequence of VuePerimetre, and the two version ids, and returns a
        /// BusinessResult&lt;ParamArbre&gt;.
        /// </summary>
        public virtual BusinessResult<ParamArbre> ObtenirParamArbre(System.Guid arbreId, System.Collections.Generic.IEnumerable<Lanlavik.Compta.Common.ApplicationParametree.Commun.VuePerimetre> listePerimetre, System.Guid perimetreVersionId, System.Nullable<System.Guid> versionId) {
            this.BeforeCall("ObtenirParamArbre");
            try {
                int i = 0;
                for (; ; i = (i + 1)) {
                    try {
                        // listePerimetre is passed on as an IEnumerable without being turned into
                        // a list here. If it is a deferred sequence, each attempt that enumerates
                        // it evaluates it again.
                        return base.InnerInterface.ObtenirParamArbre(arbreId, listePerimetre, perimetreVersionId, versionId);
                    }
                    catch (System.Exception ex) {
                        // This branch is where a retry is chosen. Anything other than true,
                        // including false, leads to the rethrow.
                        if ((base.OnExceptionCall(ex, i) == true)) {
                            continue;
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                // Paired with the BeforeCall above and uses the same name string.
                this.AfterCall("ObtenirParamArbre");
            }
        }
        
        /// <summary>
        /// Returns the inner BusinessResult&lt;bool&gt; as is. The wrapper does not read the bool
        /// or act on it, and it does not inspect the result for errors.
        /// </summary>
        public virtual BusinessResult<bool> VerifierSuppressionArbre(System.Guid arbreId, System.Collections.Generic.List<System.Guid> listePerimetreId, System.Guid perimetreVersionId) {
            this.BeforeCall("VerifierSuppressionArbre");
            try {
                int i = 0;
                for (; ; i = (i + 1)) {
                    try {
                        // Passes three arguments. Unlike most operations here, no nullable
                        // versionId is accepted or forwarded.
                        return base.InnerInterface.VerifierSuppressionArbre(arbreId, listePerimetreId, perimetreVersionId);
                    }
                    catch (System.Exception ex) {
                        // A retry re-sends the whole call with the same arguments; nothing from
                        // the failed attempt is carried forward.
                        if ((base.OnExceptionCall(ex, i) == true)) {
                            continue;
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                // AfterCall also runs when the final attempt throws, before the exception leaves
                // this method.
                this.AfterCall("VerifierSuppressionArbre");
            }
        }
        
        /// <summary>
        /// Forwards ten arguments in their declared order: three ParamArbre lists, two dictionaries
        /// of Guid sequences, the NomAffiche overrides, the characteristic dictionary, the
        /// authorised perimeter ids and the version perimeter id. The call is positional, so a
        /// change to the inner signature needs the same reordering here.
        /// </summary>
        public virtual BusinessResult EnregistrerListeParamArbre(System.Guid menuId, System.Collections.Generic.IList<ParamArbre> listeArbreAjoute, System.Collections.Generic.IList<ParamArbre> listeArbreModifie, System.Collections.Generic.IList<ParamArbre> listeArbreSupprime, System.Collections.Generic.Dictionary<System.Guid, System.Collections.Generic.IEnumerable<System.Guid>> listeDonneeControleAjoute, System.Collections.Generic.Dictionary<System.Guid, System.Collections.Generic.IEnumerable<System.Guid>> listeDonneeControleSupprime, System.Collections.Generic.IEnumerable<Lanlavik.Compta.Common.ApplicationParametree.Administrer.NomAffiche> listeNomAfficheSurcharge, System.Collections.Generic.Dictionary<System.Guid, ParamArbreCaracteristique> listeArbreCaracteristiqueSurcharge, System.Collections.Generic.List<System.Guid> listePerimetreIdAutorise, System.Guid perimetreVersionId) {
            this.BeforeCall("EnregistrerListeParamArbre");
            try {
                int i = 0;
                for (; ; i = (i + 1)) {
                    try {
                        // Whether a failed save is sent again is decided only by OnExceptionCall.
                        // This method adds no check of its own before re-sending the same three
                        // lists and dictionaries.
                        return base.InnerInterface.EnregistrerListeParamArbre(menuId, listeArbreAjoute, listeArbreModifie, listeArbreSupprime, listeDonneeControleAjoute, listeDonneeControleSupprime, listeNomAfficheSurcharge, listeArbreCaracteristiqueSurcharge, listePerimetreIdAutorise, perimetreVersionId);
                    }
                    catch (System.Exception ex) {
                        // The index i passed here lets the base policy tell the first failure (0)
                        // from later ones and stop after a chosen count.
                        if ((base.OnExceptionCall(ex, i) == true)) {
                            continue;
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                // Returns a non-generic BusinessResult; the finally does not read or change the
                // value being returned.
                this.AfterCall("EnregistrerListeParamArbre");
            }
        }
        
        /// <summary>
        /// Forwards a branch id, the perimeter list, the version perimeter id and the optional
        /// versionId, and returns a BusinessResult&lt;Guid&gt; from the inner service.
        /// </summary>
        public virtual BusinessResult<System.Guid> ObtenirBrancheMereIdDuGroupe(System.Guid brancheId, System.Collections.Generic.List<System.Guid> listePerimetreId, System.Guid perimetreVersionId, System.Nullable<System.Guid> versionId) {
            this.BeforeCall("ObtenirBrancheMereIdDuGroupe");
            try {
                int i = 0;
                for (; ; i = (i + 1)) {
                    try {
                        // The List<Guid> argument is passed by reference, so the inner service
                        // works on the caller's own list and not on a copy.
                        return base.InnerInterface.ObtenirBrancheMereIdDuGroupe(brancheId, listePerimetreId, perimetreVersionId, versionId);
                    }
                    catch (System.Exception ex) {
                        // Reached only when the inner call throws; a BusinessResult that reports
                        // an error comes back through the return and is never retried.
                        if ((base.OnExceptionCall(ex, i) == true)) {
                            continue;
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("ObtenirBrancheMereIdDuGroupe");
            }
        }
        
        /// <summary>
        /// Returns the inner list of ParamArbreSimplifie for a list of perimeter ids, using the
        /// same wrapper as every other member.
        /// </summary>
        public virtual BusinessResult<System.Collections.Generic.List<ParamArbreSimplifie>> ObtenirListeParamArbreSimplifiePourListePerimId(System.Collections.Generic.List<System.Guid> listePerimetreId, System.Guid perimetreVersionId, System.Nullable<System.Guid> versionId) {
            this.BeforeCall("ObtenirListeParamArbreSimplifiePourListePerimId");
            try {
                int i = 0;
                for (; ; i = (i + 1)) {
                    try {
                        // The inner call is the only statement that can trigger a retry;
                        // BeforeCall and AfterCall sit outside the retry loop.
                        return base.InnerInterface.ObtenirListeParamArbreSimplifiePourListePerimId(listePerimetreId, perimetreVersionId, versionId);
                    }
                    catch (System.Exception ex) {
                        // If OnExceptionCall itself throws, that exception replaces the original
                        // one, and the finally still calls AfterCall.
                        if ((base.OnExceptionCall(ex, i) == true)) {
                            continue;
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("ObtenirListeParamArbreSimplifiePourListePerimId");
            }
        }
        
        /// <summary>
        /// Same lookup as the method above with an extra menuId placed first. The argument order
        /// matches the inner method exactly.
        /// </summary>
        public virtual BusinessResult<System.Collections.Generic.List<ParamArbreSimplifie>> ObtenirListeParamArbreSimplifiePourMenuId(System.Guid menuId, System.Collections.Generic.List<System.Guid> listePerimetreId, System.Guid perimetreVersionId, System.Nullable<System.Guid> versionId) {
            this.BeforeCall("ObtenirListeParamArbreSimplifiePourMenuId");
            try {
                int i = 0;
                for (; ; i = (i + 1)) {
                    try {
                        // Every argument, including the nullable versionId, is handed on
                        // untouched; an empty perimeter list is passed on as empty and not
                        // rejected here.
                        return base.InnerInterface.ObtenirListeParamArbreSimplifiePourMenuId(menuId, listePerimetreId, perimetreVersionId, versionId);
                    }
                    catch (System.Exception ex) {
                        if ((base.OnExceptionCall(ex, i) == true)) {
                            continue;
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                // Uses the same literal as the BeforeCall in this method; a mismatch would pair
                // this call with a different operation name.
                this.AfterCall("ObtenirListeParamArbreSimplifiePourMenuId");
            }
        }
        
        /// <summary>
        /// Returns a list of ParamBrancheDansArbre for a branch. The perimeter argument is named
        /// listePerimetreAutoriseId here, but it is passed in the same position as in the inner
        /// call.
        /// </summary>
        public virtual BusinessResult<System.Collections.Generic.List<ParamBrancheDansArbre>> ObtenirListeParamBrancheDansArbrePourBrancheId(System.Guid brancheId, System.Collections.Generic.List<System.Guid> listePerimetreAutoriseId, System.Guid perimetreVersionId, System.Nullable<System.Guid> versionId) {
            this.BeforeCall("ObtenirListeParamBrancheDansArbrePourBrancheId");
            try {
                int i = 0;
                for (; ; i = (i + 1)) {
                    try {
                        // Each retry calls InnerInterface again through base, so the inner service
                        // instance supplied by the stub base receives the repeat.
                        return base.InnerInterface.ObtenirListeParamBrancheDansArbrePourBrancheId(brancheId, listePerimetreAutoriseId, perimetreVersionId, versionId);
                    }
                    catch (System.Exception ex) {
                        if ((base.OnExceptionCall(ex, i) == true)) {
                            continue;
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("ObtenirListeParamBrancheDansArbrePourBrancheId");
            }
        }
        
        /// <summary>
        /// Passes the three bool flags positionally between the two Guids and the perimeter list.
        /// Swapping two flags would still compile, so the order in the inner call must be kept
        /// exactly.
        /// </summary>
        public virtual BusinessResult<System.Collections.Generic.List<ParamBranche>> ObtenirListeParamBrancheFille(System.Guid arbreId, System.Guid brancheMereId, bool estAvecConteneur, bool afficherBrancheSupprimeSTD, bool afficherBrancheDeParentSupprime, System.Collections.Generic.List<System.Guid> listePerimetreId, System.Guid perimetreVersionId, System.Nullable<System.Guid> versionId) {
            this.BeforeCall("ObtenirListeParamBrancheFille");
            try {
                int i = 0;
                for (; ; i = (i + 1)) {
                    try {
                        // Eight arguments go through in declaration order, with no filtering,
                        // defaulting or validation in the wrapper.
                        return base.InnerInterface.ObtenirListeParamBrancheFille(arbreId, brancheMereId, estAvecConteneur, afficherBrancheSupprimeSTD, afficherBrancheDeParentSupprime, listePerimetreId, perimetreVersionId, versionId);
                    }
                    catch (System.Exception ex) {
                        // A true result loops back without waiting; any delay between attempts is
                        // left to OnExceptionCall.
                        if ((base.OnExceptionCall(ex, i) == true)) {
                            continue;
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                // Single exit notification for every outcome of this method: a result, a rethrown
                // exception, or an exception from OnExceptionCall.
                this.AfterCall("ObtenirListeParamBrancheFille");
            }
        }
        
        /// <summary>
        /// Returns one ParamBranche. estAvecConteneur and estAvecCaracteristique come after
        /// listePerimetreId here, an order that differs from ObtenirListeParamBrancheFille.
        /// </summary>
        public virtual BusinessResult<ParamBranche> ObtenirParamBranche(System.Guid arbreId, System.Guid brancheId, System.Collections.Generic.List<System.Guid> listePerimetreId, bool estAvecConteneur, bool estAvecCaracteristique, System.Guid perimetreVersionId, System.Nullable<System.Guid> versionId) {
            this.BeforeCall("ObtenirParamBranche");
            try {
                int i = 0;
                for (; ; i = (i + 1)) {
                    try {
                        // The argument order mirrors this method's own signature, not the order
                        // used by the sibling branch queries.
                        return base.InnerInterface.ObtenirParamBranche(arbreId, brancheId, listePerimetreId, estAvecConteneur, estAvecCaracteristique, perimetreVersionId, versionId);
                    }
                    catch (System.Exception ex) {
                        if ((base.OnExceptionCall(ex, i) == true)) {
                            continue;
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("ObtenirParamBranche");
            }
        }
        
        /// <summary>
        /// Returns BusinessResult&lt;bool&gt; from the inner check; the wrapper neither caches nor
        /// combines results across calls.
        /// </summary>
        public virtual BusinessResult<bool> VerifierBranchePresenceMultiple(System.Guid brancheId, System.Collections.Generic.List<System.Guid> listePerimetreId, System.Guid perimetreVersionId, System.Nullable<System.Guid> versionId) {
            this.BeforeCall("VerifierBranchePresenceMultiple");
            try {
                int i = 0;
                for (; ; i = (i + 1)) {
                    try {
                        // A repeated attempt queries the inner service again, so a retry can
                        // return a different value than a first attempt that would have succeeded.
                        return base.InnerInterface.VerifierBranchePresenceMultiple(brancheId, listePerimetreId, perimetreVersionId, versionId);
                    }
                    catch (System.Exception ex) {
                        if ((base.OnExceptionCall(ex, i) == true)) {
                            continue;
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("VerifierBranchePresenceMultiple");
            }
        }
        
        /// <summary>
        /// Forwards the target id before the source id, exactly as the inner method expects;
        /// swapping them would compile but exchange the roles of the two branches.
        /// </summary>
        public virtual BusinessResult<bool> VerifierExistenceBrancheCibleEtSourceDansArbre(System.Guid brancheIdCible, System.Guid brancheIdSource, System.Collections.Generic.List<System.Guid> listePerimetreId, System.Guid perimetreVersionId, System.Nullable<System.Guid> versionId) {
            this.BeforeCall("VerifierExistenceBrancheCibleEtSourceDansArbre");
            try {
                int i = 0;
                for (; ; i = (i + 1)) {
                    try {
                        // brancheIdCible and brancheIdSource are both Guids, so the compiler
                        // cannot catch a reversed pair here.
                        return base.InnerInterface.VerifierExistenceBrancheCibleEtSourceDansArbre(brancheIdCible, brancheIdSource, listePerimetreId, perimetreVersionId, versionId);
                    }
                    catch (System.Exception ex) {
                        if ((base.OnExceptionCall(ex, i) == true)) {
                            continue;
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("VerifierExistenceBrancheCibleEtSourceDansArbre");
            }
        }
        
        /// <summary>
        /// Returns a non-generic BusinessResult, so the outcome is carried only by the result
        /// object or by an exception, never by a bool value.
        /// </summary>
        public virtual BusinessResult VerifierExistenceBrancheDansArbre(System.Guid brancheId, System.Guid paramArbreId, System.Guid arbreOrigineId, System.Collections.Generic.List<System.Guid> listePerimetreId, System.Guid perimetreVersionId, System.Nullable<System.Guid> versionId) {
            this.BeforeCall("VerifierExistenceBrancheDansArbre");
            try {
                int i = 0;
                for (; ; i = (i + 1)) {
                    try {
                        // Six arguments are forwarded: three Guids, the perimeter list, the
                        // version perimeter id and the nullable versionId, in that order.
                        return base.InnerInterface.VerifierExistenceBrancheDansArbre(brancheId, paramArbreId, arbreOrigineId, listePerimetreId, perimetreVersionId, versionId);
                    }
                    catch (System.Exception ex) {
                        if ((base.OnExceptionCall(ex, i) == true)) {
                            continue;
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("VerifierExistenceBrancheDansArbre");
            }
        }
        
        /// <summary>
        /// paramArbreSourceId is nullable here, unlike the sibling AjouterParamBrancheAuContenu
        /// where it is required. A null is passed on unchanged.
        /// </summary>
        public virtual BusinessResult AjouterParamBranche(ParamBranche paramBrancheAAjouter, System.Guid paramArbreCibleId, System.Nullable<System.Guid> paramArbreSourceId, System.Collections.Generic.List<System.Guid> listeArbreIdUtilisantBranche, System.Collections.Generic.List<System.Guid> listePerimetreId, System.Guid perimetreIdCible, System.Guid perimetreVersionId) {
            this.BeforeCall("AjouterParamBranche");
            try {
                int i = 0;
                for (; ; i = (i + 1)) {
                    try {
                        // The same ParamBranche object goes to every attempt, so any change the
                        // inner service makes to it during a failed attempt is visible to the
                        // retry.
                        return base.InnerInterface.AjouterParamBranche(paramBrancheAAjouter, paramArbreCibleId, paramArbreSourceId, listeArbreIdUtilisantBranche, listePerimetreId, perimetreIdCible, perimetreVersionId);
                    }
                    catch (System.Exception ex) {
                        if ((base.OnExceptionCall(ex, i) == true)) {
                            continue;
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("AjouterParamBranche");
            }
        }
        
        /// <summary>
        /// Same shape as AjouterParamBranche, plus the estAvecSousBranche flag and a non-nullable
        /// source tree id.
        /// </summary>
        public virtual BusinessResult AjouterParamBrancheAuContenu(ParamBranche paramBrancheAAjouter, System.Guid paramArbreCibleId, System.Guid paramArbreSourceId, bool estAvecSousBranche, System.Collections.Generic.List<System.Guid> listeArbreIdUtilisantBranche, System.Collections.Generic.List<System.Guid> listePerimetreId, System.Guid perimetreIdCible, System.Guid perimetreVersionId) {
            this.BeforeCall("AjouterParamBrancheAuContenu");
            try {
                int i = 0;
                for (; ; i = (i + 1)) {
                    try {
                        // Eight arguments are forwarded; estAvecSousBranche sits in fourth
                        // position, matching the inner signature.
                        return base.InnerInterface.AjouterParamBrancheAuContenu(paramBrancheAAjouter, paramArbreCibleId, paramArbreSourceId, estAvecSousBranche, listeArbreIdUtilisantBranche, listePerimetreId, perimetreIdCible, perimetreVersionId);
                    }
                    catch (System.Exception ex) {
                        if ((base.OnExceptionCall(ex, i) == true)) {
                            continue;
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("AjouterParamBrancheAuContenu");
            }
        }
        
        /// <summary>
        /// Passes the branch to copy along with the origin version, origin and destination trees,
        /// destination perimeter and the sub-branch flag; none of them is checked here.
        /// </summary>
        public virtual BusinessResult DupliquerParamBranche(ParamBranche paramBrancheADupliquer, System.Guid versionOrigineId, System.Guid paramArbreOrigineId, System.Guid paramArbreDestinationId, System.Guid perimetreDestinationId, bool avecSousBranche, System.Collections.Generic.List<System.Guid> listeArbreIdUtilisantBranche, System.Collections.Generic.List<System.Guid> listePerimetreId, System.Guid perimetreVersionId) {
            this.BeforeCall("DupliquerParamBranche");
            try {
                int i = 0;
                for (; ; i = (i + 1)) {
                    try {
                        // Nine positional arguments, several of them Guids in a row. Reordering
                        // any two would still compile, so the order must follow the inner method
                        // exactly.
                        return base.InnerInterface.DupliquerParamBranche(paramBrancheADupliquer, versionOrigineId, paramArbreOrigineId, paramArbreDestinationId, perimetreDestinationId, avecSousBranche, listeArbreIdUtilisantBranche, listePerimetreId, perimetreVersionId);
                    }
                    catch (System.Exception ex) {
                        if ((base.OnExceptionCall(ex, i) == true)) {
                            continue;
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("DupliquerParamBranche");
            }
        }
        
        /// <summary>
        /// Forwards a branch to move, the tree id and two id lists. The result is a non-generic
        /// BusinessResult returned as is.
        /// </summary>
        public virtual BusinessResult DeplacerBranche(ParamBranche paramBrancheADeplacer, System.Guid paramArbreId, System.Collections.Generic.List<System.Guid> listeArbreIdUtilisantBranche, System.Collections.Generic.List<System.Guid> listePerimetreId, System.Guid perimetreVersionId) {
            this.BeforeCall("DeplacerBranche");
            try {
                int i = 0;
                for (; ; i = (i + 1)) {
                    try {
                        // The two List<Guid> arguments are passed by reference and reused across
                        // retries.
                        return base.InnerInterface.DeplacerBranche(paramBrancheADeplacer, paramArbreId, listeArbreIdUtilisantBranche, listePerimetreId, perimetreVersionId);
                    }
                    catch (System.Exception ex) {
                        if ((base.OnExceptionCall(ex, i) == true)) {
                            continue;
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("DeplacerBranche");
            }
        }
        
        /// <summary>
        /// Passes an IEnumerable of modified branches and a dictionary mapping Guids to
        /// characteristic sequences. Neither is copied or enumerated here.
        /// </summary>
        public virtual BusinessResult ModifierListeParamBranche(System.Guid arbreId, System.Collections.Generic.IEnumerable<ParamBranche> listeParamBrancheModifie, System.Collections.Generic.Dictionary<System.Guid, System.Collections.Generic.IEnumerable<ParamCaracteristiqueBranche>> listeParamCaracteristiqueBrancheModif, System.Collections.Generic.IEnumerable<System.Guid> listePerimetreId, System.Guid perimetreVersionId) {
            this.BeforeCall("ModifierListeParamBranche");
            try {
                int i = 0;
                for (; ; i = (i + 1)) {
                    try {
                        // As with other IEnumerable arguments, a deferred sequence is evaluated
                        // again by each attempt that reads it.
                        return base.InnerInterface.ModifierListeParamBranche(arbreId, listeParamBrancheModifie, listeParamCaracteristiqueBrancheModif, listePerimetreId, perimetreVersionId);
                    }
                    catch (System.Exception ex) {
                        if ((base.OnExceptionCall(ex, i) == true)) {
                            continue;
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("ModifierListeParamBranche");
            }
        }
        
        /// <summary>
        /// Forwards an IList of ParamCaracteristiqueBranche with a single perimeter id, not a
        /// perimeter list, and the version perimeter id.
        /// </summary>
        public virtual BusinessResult ModifierCaracteristiqueBranche(System.Collections.Generic.IList<ParamCaracteristiqueBranche> listeParamCaracteristiqueBranche, System.Guid perimetreBrancheId, System.Guid perimetreVersionId) {
            this.BeforeCall("ModifierCaracteristiqueBranche");
            try {
                int i = 0;
                for (; ; i = (i + 1)) {
                    try {
                        // Three arguments are forwarded; a null list is passed on as null, since
                        // the wrapper checks nothing.
                        return base.InnerInterface.ModifierCaracteristiqueBranche(listeParamCaracteristiqueBranche, perimetreBrancheId, perimetreVersionId);
                    }
                    catch (System.Exception ex) {
                        if ((base.OnExceptionCall(ex, i) == true)) {
                            continue;
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("ModifierCaracteristiqueBranche");
            }
        }
        
        /// <summary>
        /// Same characteristic list type as ModifierCaracteristiqueBranche, but with a List of
        /// VuePerimetre in place of a single perimeter Guid.
        /// </summary>
        public virtual BusinessResult ModifierNomBranche(System.Collections.Generic.IList<ParamCaracteristiqueBranche> listeParamCaracteristiqueBranche, System.Collections.Generic.List<Lanlavik.Compta.Common.ApplicationParametree.Commun.VuePerimetre> listePerimetre, System.Guid perimetreVersionId) {
            this.BeforeCall("ModifierNomBranche");
            try {
                int i = 0;
                for (; ; i = (i + 1)) {
                    try {
                        // The VuePerimetre list is the caller's own instance, shared by every
                        // attempt.
                        return base.InnerInterface.ModifierNomBranche(listeParamCaracteristiqueBranche, listePerimetre, perimetreVersionId);
                    }
                    catch (System.Exception ex) {
                        if ((base.OnExceptionCall(ex, i) == true)) {
                            continue;
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("ModifierNomBranche");
            }
        }
        
        /// <summary>
        /// Forwards the branch id, the tree ids, the perimeter ids, perimetreUtilisateurId and the
        /// version perimeter id, in that order.
        /// </summary>
        public virtual BusinessResult SupprimerBranche(System.Guid paramBrancheId, System.Collections.Generic.List<System.Guid> listeParamArbreId, System.Collections.Generic.List<System.Guid> listePerimetreId, System.Guid perimetreUtilisateurId, System.Guid perimetreVersionId) {
            this.BeforeCall("SupprimerBranche");
            try {
                int i = 0;
                for (; ; i = (i + 1)) {
                    try {
                        // A retry calls SupprimerBranche again with identical arguments; any guard
                        // against repeating the operation must live in OnExceptionCall or in the
                        // inner service.
                        return base.InnerInterface.SupprimerBranche(paramBrancheId, listeParamArbreId, listePerimetreId, perimetreUtilisateurId, perimetreVersionId);
                    }
                    catch (System.Exception ex) {
                        if ((base.OnExceptionCall(ex, i) == true)) {
                            continue;
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("SupprimerBranche");
            }
        }
        
        /// <summary>
        /// Passes the branch and three separate characteristic lists (add, modify, delete), in that
        /// order, then the version perimeter id.
        /// </summary>
        public virtual BusinessResult EnregistrerCaracteristiqueBranche(ParamBranche paramBranche, System.Collections.Generic.IList<ParamCaracteristiqueBranche> listeParamCaracteristiqueBrancheAAjouter, System.Collections.Generic.IList<ParamCaracteristiqueBranche> listeParamCaracteristiqueBrancheAModifier, System.Collections.Generic.IList<ParamCaracteristiqueBranche> listeParamCaracteristiqueBrancheASupprimer, System.Guid perimetreVersionId) {
            this.BeforeCall("EnregistrerCaracteristiqueBranche");
            try {
                int i = 0;
                for (; ; i = (i + 1)) {
                    try {
                        // The three IList arguments have the same element type, so swapping them
                        // would compile; only their position tells them apart.
                        return base.InnerInterface.EnregistrerCaracteristiqueBranche(paramBranche, listeParamCaracteristiqueBrancheAAjouter, listeParamCaracteristiqueBrancheAModifier, listeParamCaracteristiqueBrancheASupprimer, perimetreVersionId);
                    }
                    catch (System.Exception ex) {
                        if ((base.OnExceptionCall(ex, i) == true)) {
                            continue;
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("EnregistrerCaracteristiqueBranche");
            }
        }
        
        /// <summary>
        /// The parameter here is named perimetreId, but it holds a List&lt;Guid&gt; like
        /// listePerimetreId elsewhere. It is forwarded positionally regardless of its name.
        /// </summary>
        public virtual BusinessResult<System.Collections.Generic.List<ParamLogo>> ObtenirListeParamLogo(System.Collections.Generic.List<System.Guid> perimetreId, System.Guid perimetreVersionId, System.Nullable<System.Guid> versionId) {
            this.BeforeCall("ObtenirListeParamLogo");
            try {
                int i = 0;
                for (; ; i = (i + 1)) {
                    try {
                        // Returns the inner BusinessResult holding a List<ParamLogo> without
                        // copying or filtering it.
                        return base.InnerInterface.ObtenirListeParamLogo(perimetreId, perimetreVersionId, versionId);
                    }
                    catch (System.Exception ex) {
                        if ((base.OnExceptionCall(ex, i) == true)) {
                            continue;
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("ObtenirListeParamLogo");
            }
        }
        
        /// <summary>
        /// Forwards three ParamLogo lists (add, modify, delete) and the version perimeter id, using
        /// the same wrapper as every other member.
        /// </summary>
        public virtual BusinessResult EnregistrerListeLogo(System.Collections.Generic.IList<ParamLogo> listeLogoAjout, System.Collections.Generic.IList<ParamLogo> listeLogoModif, System.Collections.Generic.IList<ParamLogo> listeLogoSupp, System.Guid perimetreVersionId) {
            this.BeforeCall("EnregistrerListeLogo");
            try {
                int i = 0;
                for (; ; i = (i + 1)) {
                    try {
                        // The three lists share a type, so their order in this call is the only
                        // thing that keeps their roles apart.
                        return base.InnerInterface.EnregistrerListeLogo(listeLogoAjout, listeLogoModif, listeLogoSupp, perimetreVersionId);
                    }
                    catch (System.Exception ex) {
                        if ((base.OnExceptionCall(ex, i) == true)) {
                            continue;
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("EnregistrerListeLogo");
            }
        }
        
        /// <summary>
        /// Despite the name, the first argument is a tree id and no branch id is passed; the call
        /// is forwarded as declared.
        /// </summary>
        public virtual BusinessResult<bool> VerifierPresenceBrancheDansArbre(System.Guid paramArbreId, System.Collections.Generic.List<System.Guid> listePerimetreId, System.Guid perimetreVersionId, System.Nullable<System.Guid> versionId) {
            this.BeforeCall("VerifierPresenceBrancheDansArbre");
            try {
                int i = 0;
                for (; ; i = (i + 1)) {
                    try {
                        // Returns the inner BusinessResult<bool> directly; the wrapper adds
                        // nothing to the bool.
                        return base.InnerInterface.VerifierPresenceBrancheDansArbre(paramArbreId, listePerimetreId, perimetreVersionId, versionId);
                    }
                    catch (System.Exception ex) {
                        if ((base.OnExceptionCall(ex, i) == true)) {
                            continue;
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("VerifierPresenceBrancheDansArbre");
            }
        }
        
        /// <summary>
        /// Returns a list of strings from the inner service for a proposed move, identified by the
        /// branch to move, its new parent and the current tree.
        /// </summary>
        public virtual BusinessResult<System.Collections.Generic.List<string>> ObtenirListeNomArbreAvecDoublonsApresDeplacement(System.Guid brancheADeplacerId, System.Guid brancheMereId, System.Guid arbreIdEnCours, System.Collections.Generic.List<System.Guid> listePerimetreId, System.Guid perimetreVersionId, System.Nullable<System.Guid> versionId) {
            this.BeforeCall("ObtenirListeNomArbreAvecDoublonsApresDeplacement");
            try {
                int i = 0;
                for (; ; i = (i + 1)) {
                    try {
                        // Six arguments are forwarded in order; brancheADeplacerId and
                        // brancheMereId are adjacent Guids and must not be swapped.
                        return base.InnerInterface.ObtenirListeNomArbreAvecDoublonsApresDeplacement(brancheADeplacerId, brancheMereId, arbreIdEnCours, listePerimetreId, perimetreVersionId, versionId);
                    }
                    catch (System.Exception ex) {
                        if ((base.OnExceptionCall(ex, i) == true)) {
                            continue;
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                // As in every member, this is the last thing that runs before the result or
                // exception leaves the adapter.
                this.AfterCall("ObtenirListeNomArbreAvecDoublonsApresDeplacement");
            }
        }
    }
}
