/*
 * Wraps each call to an inner IParametrerDonneesService in one shared pattern. BeforeCall gets the
 * method's name, then a loop forwards the arguments unchanged to the same-named method on
 * InnerInterface, and AfterCall gets that name again in a finally block. When the inner call
 * throws, OnExceptionCall receives the exception and the number of failed attempts so far; true
 * starts another attempt, false rethrows the caught exception. The base StandardServiceStubBase
 * supplies InnerInterface and the three hooks, and the attempt counter is a local per call, so no
 * retry state is kept on the instance here. Results, including BusinessResult values, come back
 * untouched.
 */
namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer {
    using System;
    using System.Collections.Generic;
    using Lanlavik.Compta.Common.ApplicationParametree.Commun;
    using Lanlavik.Data;
    using Lanlavik.ServiceModel.Runtime.Proxies;

    /// <summary>
    /// Every member is virtual and repeats the same retry skeleton. Methods differ only in the name
    /// string given to BeforeCall and AfterCall, the parameter list, and the InnerInterface method
    /// called. A new operation should copy the skeleton and keep all three in agreement, because a
    /// mismatched string would report one operation under another's name.
    /// </summary>
    public class ParametrerDonneesService_Adapter : StandardServiceStubBase<IParametrerDonneesService>, IParametrerDonneesServiceDynamic_ForWCF {
        
        /// <summary>
        /// Passes the perimeter id list, perimetreVersionId and the optional versionId on as
        /// received. A null versionId, a null list or an empty list reaches the inner call
        /// unchanged, since the adapter does no checking of its own.
        /// </summary>
        public virtual BusinessResult<List<Nuple>> ObtenirListeNuple(List<Guid> listePerimetreId, Guid perimetreVersionId, Nullable<Guid> versionId) {
            // Runs once per public call, before the first attempt and outside the try. If it
            // throws, neither the inner call nor AfterCall runs.
            this.BeforeCall("ObtenirListeNuple");
            // Declared outside the outer try but assigned inside it. It counts failed attempts and
            // is handed to OnExceptionCall, so the hook can tell the first failure (0) from later
            // ones.
            int num;
            try {
                num = 0;
                // The loop ends only by returning a result or by rethrowing. This method sets no
                // attempt limit, so the number of attempts is decided entirely by OnExceptionCall.
                while (true) {
                    try {
                        // Returning from inside the nested try still runs the outer finally, so
                        // AfterCall follows a successful attempt just as it follows a failed one.
                        return this.InnerInterface.ObtenirListeNuple(listePerimetreId, perimetreVersionId, versionId);
                    }
                    catch (Exception exception) {
                        // Example: if the hook returns true for num 0 and 1 and false for num 2,
                        // the inner method runs three times. BeforeCall and AfterCall each run
                        // once, and the third exception reaches the caller.
                        if (this.OnExceptionCall(exception, num)) {
                            // Incremented only after the hook has approved another attempt, so the
                            // hook sees 0 for the first failure of this call, 1 for the second,
                            // and so on.
                            num++;
                            continue;
                        }
                        // A bare throw rethrows the caught exception with its original stack
                        // trace, so callers see the inner service's failure rather than one raised
                        // in this adapter.
                        throw;
                    }
                }
            }
            finally {
                // Receives the same name string as BeforeCall. It runs exactly once per call
                // whether a result was returned or an exception escaped, but not when BeforeCall
                // itself threw.
                this.AfterCall("ObtenirListeNuple");
            }
        }
        
        /// <summary>
        /// Same skeleton with two scalar arguments. Both are sent unchanged on every attempt, and
        /// the BusinessResult holding a Guid list is handed back without inspection.
        /// </summary>
        public virtual BusinessResult<List<Guid>> ObtenirListeNupleValoriseId(Guid perimetreVersionId, Nullable<Guid> versionId) {
            this.BeforeCall("ObtenirListeNupleValoriseId");
            int num;
            try {
                num = 0;
                while (true) {
                    try {
                        return this.InnerInterface.ObtenirListeNupleValoriseId(perimetreVersionId, versionId);
                    }
                    catch (Exception exception) {
                        if (this.OnExceptionCall(exception, num)) {
                            num++;
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally {
                this.AfterCall("ObtenirListeNupleValoriseId");
            }
        }
        
        /// <summary>
        /// The bool inside the BusinessResult is never read here. A false answer from the inner
        /// service is returned like any other result; only a thrown exception reaches
        /// OnExceptionCall.
        /// </summary>
        public virtual BusinessResult<bool> VerifierNupleValorise(Guid nupleId, Guid perimetreVersionId, Nullable<Guid> versionId) {
            this.BeforeCall("VerifierNupleValorise");
            int num;
            try {
                num = 0;
                while (true) {
                    try {
                        return this.InnerInterface.VerifierNupleValorise(nupleId, perimetreVersionId, versionId);
                    }
                    catch (Exception exception) {
                        if (this.OnExceptionCall(exception, num)) {
                            num++;
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally {
                this.AfterCall("VerifierNupleValorise");
            }
        }
        
        /// <summary>
        /// Twelve parameters are passed positionally in the same order to the inner method. Several
        /// share a type (three IList&lt;Nuple&gt;, three IList&lt;RelationNuple&gt;, three
        /// List&lt;Guid&gt;), so a swap among them would still compile. The adapter treats this
        /// write exactly like a read: if OnExceptionCall approves a retry, the whole batch is sent
        /// again.
        /// </summary>
        public virtual BusinessResult EnregistrerListeNuple(IList<Nuple> listeNupleAjout, IList<Nuple> listeNupleModification, IList<Nuple> listeNupleSuppression, IList<RelationNuple> listeRelationNupleAjout, IList<RelationNuple> listeRelationNupleModification, IList<RelationNuple> listeRelationNupleSuppression, List<Guid> listeNupleIdPourSuppressionParametrage, List<Guid> listePerimetreId, List<ClasseMetierDonneeDefinition> listeClasseMetierDonneeDefinitionAjout, List<NupleDonneeDefinition> listeNupleDonneeDefinitionAjout, List<Guid> listeDonneeDefinitionIdSuppression, Guid perimetreVersionId) {
            this.BeforeCall("EnregistrerListeNuple");
            int num;
            try {
                num = 0;
                while (true) {
                    try {
                        // The same twelve references are resent on each attempt. The adapter keeps
                        // no record of what a failed attempt may already have done, so any
                        // handling of a partly applied batch rests with the hook or the inner
                        // service.
                        return this.InnerInterface.EnregistrerListeNuple(listeNupleAjout, listeNupleModification, listeNupleSuppression, listeRelationNupleAjout, listeRelationNupleModification, listeRelationNupleSuppression, listeNupleIdPourSuppressionParametrage, listePerimetreId, listeClasseMetierDonneeDefinitionAjout, listeNupleDonneeDefinitionAjout, listeDonneeDefinitionIdSuppression, perimetreVersionId);
                    }
                    catch (Exception exception) {
                        if (this.OnExceptionCall(exception, num)) {
                            num++;
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally {
                this.AfterCall("EnregistrerListeNuple");
            }
        }
        
        /// <summary>
        /// Takes four identifiers, three of them plain Guids in a row. The compiler would accept
        /// perimetreId and perimetreVersionId in either order, so call sites must keep the declared
        /// order. The int result is returned inside its BusinessResult unchanged.
        /// </summary>
        public virtual BusinessResult<int> ObtenirOrdreColonneMaxPourNupleId(Guid nupleId, Guid perimetreId, Guid perimetreVersionId, Nullable<Guid> versionId) {
            this.BeforeCall("ObtenirOrdreColonneMaxPourNupleId");
            int num;
            try {
                num = 0;
                while (true) {
                    try {
                        return this.InnerInterface.ObtenirOrdreColonneMaxPourNupleId(nupleId, perimetreId, perimetreVersionId, versionId);
                    }
                    catch (Exception exception) {
                        if (this.OnExceptionCall(exception, num)) {
                            num++;
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally {
                this.AfterCall("ObtenirOrdreColonneMaxPourNupleId");
            }
        }
        
        /// <summary>
        /// Same argument shape as ObtenirListeNuple: a perimeter id list, a version Guid and an
        /// optional versionId. Each is sent as is on every attempt, and the list of ClasseMetier is
        /// returned without copying.
        /// </summary>
        public virtual BusinessResult<List<ClasseMetier>> ObtenirListeClasseMetier(List<Guid> listePerimetreId, Guid perimetreVersionId, Nullable<Guid> versionId) {
            this.BeforeCall("ObtenirListeClasseMetier");
            int num;
            try {
                num = 0;
                while (true) {
                    try {
                        return this.InnerInterface.ObtenirListeClasseMetier(listePerimetreId, perimetreVersionId, versionId);
                    }
                    catch (Exception exception) {
                        if (this.OnExceptionCall(exception, num)) {
                            num++;
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally {
                this.AfterCall("ObtenirListeClasseMetier");
            }
        }
        
        /// <summary>
        /// Takes a single parameter object. The same reference goes to every attempt, so any change
        /// the inner call makes to it during a failed attempt is visible to the next attempt.
        /// </summary>
        public virtual BusinessResult EnregistrerListeClasseMetier(ParametreEnregistrerClasseMetier parametres) {
            this.BeforeCall("EnregistrerListeClasseMetier");
            int num;
            try {
                num = 0;
                while (true) {
                    try {
                        return this.InnerInterface.EnregistrerListeClasseMetier(parametres);
                    }
                    catch (Exception exception) {
                        if (this.OnExceptionCall(exception, num)) {
                            num++;
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally {
                this.AfterCall("EnregistrerListeClasseMetier");
            }
        }
        
        /// <summary>
        /// Shares its parameter pattern with the other list reads. Only the name string and the
        /// inner method differ, and both must name ObtenirListeRelationClasseMetier for the hooks
        /// to report this call correctly.
        /// </summary>
        public virtual BusinessResult<List<RelationClasseMetier>> ObtenirListeRelationClasseMetier(List<Guid> listePerimetreId, Guid perimetreVersionId, Nullable<Guid> versionId) {
            this.BeforeCall("ObtenirListeRelationClasseMetier");
            int num;
            try {
                num = 0;
                while (true) {
                    try {
                        return this.InnerInterface.ObtenirListeRelationClasseMetier(listePerimetreId, perimetreVersionId, versionId);
                    }
                    catch (Exception exception) {
                        if (this.OnExceptionCall(exception, num)) {
                            num++;
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally {
                this.AfterCall("ObtenirListeRelationClasseMetier");
            }
        }
        
        /// <summary>
        /// Adds a classeMetierId before the usual perimeter list and version arguments. The adapter
        /// applies no filtering of its own; whatever list of RelationClasseMetier the inner call
        /// builds is returned as is.
        /// </summary>
        public virtual BusinessResult<List<RelationClasseMetier>> ObtenirListeRelationClasseMetierPourClasseMetierEnfant(Guid classeMetierId, List<Guid> listePerimetreId, Guid perimetreVersionId, Nullable<Guid> versionId) {
            this.BeforeCall("ObtenirListeRelationClasseMetierPourClasseMetierEnfant");
            int num;
            try {
                num = 0;
                while (true) {
                    try {
                        return this.InnerInterface.ObtenirListeRelationClasseMetierPourClasseMetierEnfant(classeMetierId, listePerimetreId, perimetreVersionId, versionId);
                    }
                    catch (Exception exception) {
                        if (this.OnExceptionCall(exception, num)) {
                            num++;
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally {
                this.AfterCall("ObtenirListeRelationClasseMetierPourClasseMetierEnfant");
            }
        }

        /// <summary>
        /// The IEnumerable is not materialized here. Each attempt receives the same sequence
        /// reference, so any enumeration the inner method performs starts again on a retry. This is
        /// one of the few methods with no perimetreVersionId or versionId.
        /// </summary>
        public virtual BusinessResult<List<RelationClasseMetier>> ObtenirDerniereVersionLivreeDeListeRelationClasseMetier(IEnumerable<Guid> listeRelationClasseMetierId) {
            this.BeforeCall("ObtenirDerniereVersionLivreeDeListeRelationClasseMetier");
            int num;
            try {
                num = 0;
                while (true) {
                    try {
                        return this.InnerInterface.ObtenirDerniereVersionLivreeDeListeRelationClasseMetier(listeRelationClasseMetierId);
                    }
                    catch (Exception exception) {
                        if (this.OnExceptionCall(exception, num)) {
                            num++;
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally {
                this.AfterCall("ObtenirDerniereVersionLivreeDeListeRelationClasseMetier");
            }
        }
        
        /// <summary>
        /// Same triple of perimeter list, perimetreVersionId and optional versionId. The
        /// RelationNuple list comes back without any check of the BusinessResult's success state.
        /// </summary>
        public virtual BusinessResult<List<RelationNuple>> ObtenirListeRelationNuple(List<Guid> listePerimetreId, Guid perimetreVersionId, Nullable<Guid> versionId) {
            this.BeforeCall("ObtenirListeRelationNuple");
            int num;
            try {
                num = 0;
                while (true) {
                    try {
                        return this.InnerInterface.ObtenirListeRelationNuple(listePerimetreId, perimetreVersionId, versionId);
                    }
                    catch (Exception exception) {
                        if (this.OnExceptionCall(exception, num)) {
                            num++;
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally {
                this.AfterCall("ObtenirListeRelationNuple");
            }
        }
        
        /// <summary>
        /// Forwards the usual triple and returns a list of RelationClasseMetierFiltree. The adapter
        /// draws no link between this and the related existence check below; each is an independent
        /// forwarded call.
        /// </summary>
        public virtual BusinessResult<List<RelationClasseMetierFiltree>> ObtenirListeRelationClasseMetierFiltree(List<Guid> listePerimetreId, Guid perimetreVersionId, Nullable<Guid> versionId) {
            this.BeforeCall("ObtenirListeRelationClasseMetierFiltree");
            int num;
            try {
                num = 0;
                while (true) {
                    try {
                        return this.InnerInterface.ObtenirListeRelationClasseMetierFiltree(listePerimetreId, perimetreVersionId, versionId);
                    }
                    catch (Exception exception) {
                        if (this.OnExceptionCall(exception, num)) {
                            num++;
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally {
                this.AfterCall("ObtenirListeRelationClasseMetierFiltree");
            }
        }
        
        /// <summary>
        /// Takes one Guid and returns a BusinessResult&lt;bool&gt;. As with the other checks, only
        /// an exception, never a false value, leads to OnExceptionCall.
        /// </summary>
        public virtual BusinessResult<bool> RelationClasseMetierFiltreeExisteSurRelationClasseMetier(Guid relationClasseMetierId) {
            this.BeforeCall("RelationClasseMetierFiltreeExisteSurRelationClasseMetier");
            int num;
            try {
                num = 0;
                while (true) {
                    try {
                        return this.InnerInterface.RelationClasseMetierFiltreeExisteSurRelationClasseMetier(relationClasseMetierId);
                    }
                    catch (Exception exception) {
                        if (this.OnExceptionCall(exception, num)) {
                            num++;
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally {
                this.AfterCall("RelationClasseMetierFiltreeExisteSurRelationClasseMetier");
            }
        }
        
        /// <summary>
        /// Seven arguments, including two adjacent strings (perimetre, codeClasse) and two adjacent
        /// bools (estPourAdministration, utiliserVersionTest). Swapping either pair compiles
        /// silently, so argument order at call sites matters. The return type is written with its
        /// full namespace although that namespace is imported; both forms name the same type.
        /// </summary>
        public virtual BusinessResult<Lanlavik.Compta.Common.ApplicationParametree.Commun.ClasseParametree> ObtenirClasseParametree(string perimetre, string codeClasse, IEnumerable<Guid> listePerimetreId, Guid perimetreVersionId, Nullable<Guid> versionId, bool estPourAdministration, bool utiliserVersionTest) {
            this.BeforeCall("ObtenirClasseParametree");
            int num;
            try {
                num = 0;
                while (true) {
                    try {
                        return this.InnerInterface.ObtenirClasseParametree(perimetre, codeClasse, listePerimetreId, perimetreVersionId, versionId, estPourAdministration, utiliserVersionTest);
                    }
                    catch (Exception exception) {
                        if (this.OnExceptionCall(exception, num)) {
                            num++;
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally {
                this.AfterCall("ObtenirClasseParametree");
            }
        }
        
        /// <summary>
        /// Forwards a single id together with the list of allowed perimeters and version arguments.
        /// The IEnumerable of perimeter ids is passed through without copying, and the same
        /// reference is reused on retry.
        /// </summary>
        public virtual BusinessResult<DonneeDefinition> ObtenirDonneeDefinitionPourDonneeDefinitionId(Guid donneeDefinitionId, IEnumerable<Guid> listePerimetreAutoriseId, Guid perimetreVersionId, Nullable<Guid> versionId) {
            this.BeforeCall("ObtenirDonneeDefinitionPourDonneeDefinitionId");
            int num;
            try {
                num = 0;
                while (true) {
                    try {
                        return this.InnerInterface.ObtenirDonneeDefinitionPourDonneeDefinitionId(donneeDefinitionId, listePerimetreAutoriseId, perimetreVersionId, versionId);
                    }
                    catch (Exception exception) {
                        if (this.OnExceptionCall(exception, num)) {
                            num++;
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally {
                this.AfterCall("ObtenirDonneeDefinitionPourDonneeDefinitionId");
            }
        }
        
        /// <summary>
        /// The id collection is a HashSet&lt;Guid&gt;, so duplicate ids are already removed by the
        /// set before the call. The two bool flags sit next to each other and are passed by
        /// position only, so they must not be swapped.
        /// </summary>
        public virtual BusinessResult<List<DonneeDefinition>> ObtenirListeDonneeDefinitionPourDonneeDefinitionId(HashSet<Guid> listeDonneeDefinitionId, bool estRenseignerExpressionMetier, bool estRenseignerSurcharge, IEnumerable<Guid> listePerimetreAutoriseId, Guid perimetreVersionId, Nullable<Guid> versionId) {
            this.BeforeCall("ObtenirListeDonneeDefinitionPourDonneeDefinitionId");
            int num;
            try {
                num = 0;
                while (true) {
                    try {
                        return this.InnerInterface.ObtenirListeDonneeDefinitionPourDonneeDefinitionId(listeDonneeDefinitionId, estRenseignerExpressionMetier, estRenseignerSurcharge, listePerimetreAutoriseId, perimetreVersionId, versionId);
                    }
                    catch (Exception exception) {
                        if (this.OnExceptionCall(exception, num)) {
                            num++;
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally {
                this.AfterCall("ObtenirListeDonneeDefinitionPourDonneeDefinitionId");
            }
        }
        
        /// <summary>
        /// Unlike its single-result sibling, this method takes no versionId. Its result is a
        /// Dictionary keyed by VersionParametrage, which the adapter returns without reading the
        /// entries.
        /// </summary>
        public virtual BusinessResult<Dictionary<Lanlavik.Compta.Common.ApplicationParametree.Commun.VersionParametrage, DonneeDefinition>> ObtenirListeDonneeDefinitionVersionneePourDonneeDefinitionId(Guid donneeDefinitionId, IEnumerable<Guid> listePerimetreAutoriseId, Guid perimetreVersionId) {
            this.BeforeCall("ObtenirListeDonneeDefinitionVersionneePourDonneeDefinitionId");
            int num;
            try {
                num = 0;
                while (true) {
                    try {
                        return this.InnerInterface.ObtenirListeDonneeDefinitionVersionneePourDonneeDefinitionId(donneeDefinitionId, listePerimetreAutoriseId, perimetreVersionId);
                    }
                    catch (Exception exception) {
                        if (this.OnExceptionCall(exception, num)) {
                            num++;
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally {
                this.AfterCall("ObtenirListeDonneeDefinitionVersionneePourDonneeDefinitionId");
            }
        }

        /// <summary>
        /// Returns a count as BusinessResult&lt;int&gt;. The filter object and perimeter list are
        /// sent unchanged, so a null filter reaches the inner service as null.
        /// </summary>
        public virtual BusinessResult<int> ObtenirNombreDonneeDefinition(FiltreDonneeDefinition filtre, List<Guid> listePerimetreId, Guid perimetreVersionId) {
            this.BeforeCall("ObtenirNombreDonneeDefinition");
            int num;
            try {
                num = 0;
                while (true) {
                    try {
                        return this.InnerInterface.ObtenirNombreDonneeDefinition(filtre, listePerimetreId, perimetreVersionId);
                    }
                    catch (Exception exception) {
                        if (this.OnExceptionCall(exception, num)) {
                            num++;
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally {
                this.AfterCall("ObtenirNombreDonneeDefinition");
            }
        }
        
        /// <summary>
        /// Paging arguments are forwarded without validation. A null donneeDefinitionIdDebut, a
        /// zero or a negative nombreElement all reach the inner call as given. Any meaning of those
        /// values is defined there.
        /// </summary>
        public virtual BusinessResult<List<DonneeDefinition>> ObtenirListeDonneeDefinitionParPage(FiltreDonneeDefinition filtre, List<Guid> listePerimetreId, Nullable<Guid> donneeDefinitionIdDebut, int nombreElement, Guid perimetreVersionId) {
            this.BeforeCall("ObtenirListeDonneeDefinitionParPage");
            int num;
            try {
                num = 0;
                while (true) {
                    try {
                        return this.InnerInterface.ObtenirListeDonneeDefinitionParPage(filtre, listePerimetreId, donneeDefinitionIdDebut, nombreElement, perimetreVersionId);
                    }
                    catch (Exception exception) {
                        if (this.OnExceptionCall(exception, num)) {
                            num++;
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally {
                this.AfterCall("ObtenirListeDonneeDefinitionParPage");
            }
        }

        /// <summary>
        /// Single write of one DonneeDefinition. If an attempt fails and OnExceptionCall returns
        /// true, the same object is submitted again.
        /// </summary>
        public virtual BusinessResult AjouterDonneeDefinition(DonneeDefinition donneeDefinition, IEnumerable<Guid> listePerimetreId, Guid perimetreVersionId) {
            this.BeforeCall("AjouterDonneeDefinition");
            int num;
            try {
                num = 0;
                while (true) {
                    try {
                        return this.InnerInterface.AjouterDonneeDefinition(donneeDefinition, listePerimetreId, perimetreVersionId);
                    }
                    catch (Exception exception) {
                        if (this.OnExceptionCall(exception, num)) {
                            num++;
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally {
                this.AfterCall("AjouterDonneeDefinition");
            }
        }

        /// <summary>
        /// Takes one parameter object, like EnregistrerListeClasseMetier. The adapter does not look
        /// inside it; every field travels unchanged to each attempt.
        /// </summary>
        public virtual BusinessResult ModifierDonneeDefinition(ParametreModifierDonneeDefinition parametre) {
            this.BeforeCall("ModifierDonneeDefinition");
            int num;
            try {
                num = 0;
                while (true) {
                    try {
                        return this.InnerInterface.ModifierDonneeDefinition(parametre);
                    }
                    catch (Exception exception) {
                        if (this.OnExceptionCall(exception, num)) {
                            num++;
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally {
                this.AfterCall("ModifierDonneeDefinition");
            }
        }
        
        /// <summary>
        /// Returns a BusinessResult holding a Guid list computed by the inner service from the
        /// given definitions. The adapter neither filters nor deduplicates that list.
        /// </summary>
        public virtual BusinessResult<List<Guid>> VerifierSuppressionListeDonneeDefinition(List<DonneeDefinition> listeDonneeDefinition, Guid perimetreVersionId) {
            this.BeforeCall("VerifierSuppressionListeDonneeDefinition");
            int num;
            try {
                num = 0;
                while (true) {
                    try {
                        return this.InnerInterface.VerifierSuppressionListeDonneeDefinition(listeDonneeDefinition, perimetreVersionId);
                    }
                    catch (Exception exception) {
                        if (this.OnExceptionCall(exception, num)) {
                            num++;
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally {
                this.AfterCall("VerifierSuppressionListeDonneeDefinition");
            }
        }
        
        /// <summary>
        /// Takes an IList rather than a List, unlike the check method above. The two are not linked
        /// here: nothing in this adapter requires the check to run before this call.
        /// </summary>
        public virtual BusinessResult SupprimerListeDonneeDefinition(IList<DonneeDefinition> listeDonneeDefinition) {
            this.BeforeCall("SupprimerListeDonneeDefinition");
            int num;
            try {
                num = 0;
                while (true) {
                    try {
                        return this.InnerInterface.SupprimerListeDonneeDefinition(listeDonneeDefinition);
                    }
                    catch (Exception exception) {
                        if (this.OnExceptionCall(exception, num)) {
                            num++;
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally {
                this.AfterCall("SupprimerListeDonneeDefinition");
            }
        }

        /// <summary>
        /// One SurchargeDonneeDefinition is passed by reference to the inner call. The non-generic
        /// BusinessResult is returned directly, so callers must read its state themselves.
        /// </summary>
        public virtual BusinessResult AjouterSurchargeDonneeDefinition(SurchargeDonneeDefinition surchargeDonneeDefinition) {
            this.BeforeCall("AjouterSurchargeDonneeDefinition");
            int num;
            try {
                num = 0;
                while (true) {
                    try {
                        return this.InnerInterface.AjouterSurchargeDonneeDefinition(surchargeDonneeDefinition);
                    }
                    catch (Exception exception) {
                        if (this.OnExceptionCall(exception, num)) {
                            num++;
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally {
                this.AfterCall("AjouterSurchargeDonneeDefinition");
            }
        }
        
        /// <summary>
        /// Same signature shape as AjouterSurchargeDonneeDefinition. Only the name string and inner
        /// method differ, and both must stay in step for the hooks.
        /// </summary>
        public virtual BusinessResult ModifierSurchargeDonneeDefinition(SurchargeDonneeDefinition surchargeDonneeDefinition) {
            this.BeforeCall("ModifierSurchargeDonneeDefinition");
            int num;
            try {
                num = 0;
                while (true) {
                    try {
                        return this.InnerInterface.ModifierSurchargeDonneeDefinition(surchargeDonneeDefinition);
                    }
                    catch (Exception exception) {
                        if (this.OnExceptionCall(exception, num)) {
                            num++;
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally {
                this.AfterCall("ModifierSurchargeDonneeDefinition");
            }
        }
        
        /// <summary>
        /// nomRelation is a string passed as given, so null or empty values reach the inner method
        /// unchanged. classeOuNupleId, perimetreId and perimetreVersionId are three consecutive
        /// Guids whose order the compiler cannot check.
        /// </summary>
        public virtual BusinessResult<ClasseLie> ObtenirRelationPourClasseOuNupleIdEtCodeRelation(string nomRelation, Guid classeOuNupleId, Guid perimetreId, Guid perimetreVersionId, Nullable<Guid> versionId) {
            this.BeforeCall("ObtenirRelationPourClasseOuNupleIdEtCodeRelation");
            int num;
            try {
                num = 0;
                while (true) {
                    try {
                        return this.InnerInterface.ObtenirRelationPourClasseOuNupleIdEtCodeRelation(nomRelation, classeOuNupleId, perimetreId, perimetreVersionId, versionId);
                    }
                    catch (Exception exception) {
                        if (this.OnExceptionCall(exception, num)) {
                            num++;
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally {
                this.AfterCall("ObtenirRelationPourClasseOuNupleIdEtCodeRelation");
            }
        }

        /// <summary>
        /// One of a group of bool checks that take an id, perimetreVersionId and optional
        /// versionId. Each forwards them and returns the wrapped bool unchanged.
        /// </summary>
        public virtual BusinessResult<bool> VerifierDonneeDefinitionUtilisantClasseMetier(Guid classeMetierId, Guid perimetreVersionId, Nullable<Guid> versionId) {
            this.BeforeCall("VerifierDonneeDefinitionUtilisantClasseMetier");
            int num;
            try {
                num = 0;
                while (true) {
                    try {
                        return this.InnerInterface.VerifierDonneeDefinitionUtilisantClasseMetier(classeMetierId, perimetreVersionId, versionId);
                    }
                    catch (Exception exception) {
                        if (this.OnExceptionCall(exception, num)) {
                            num++;
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally {
                this.AfterCall("VerifierDonneeDefinitionUtilisantClasseMetier");
            }
        }
        
        /// <summary>
        /// Same shape as VerifierDonneeDefinitionUtilisantClasseMetier, with the same
        /// classeMetierId argument. The two calls are independent, and calling one does not trigger
        /// the other.
        /// </summary>
        public virtual BusinessResult<bool> VerifierClasseMetierUtiliseeDansEcran(Guid classeMetierId, Guid perimetreVersionId, Nullable<Guid> versionId) {
            this.BeforeCall("VerifierClasseMetierUtiliseeDansEcran");
            int num;
            try {
                num = 0;
                while (true) {
                    try {
                        return this.InnerInterface.VerifierClasseMetierUtiliseeDansEcran(classeMetierId, perimetreVersionId, versionId);
                    }
                    catch (Exception exception) {
                        if (this.OnExceptionCall(exception, num)) {
                            num++;
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally {
                this.AfterCall("VerifierClasseMetierUtiliseeDansEcran");
            }
        }
        
        /// <summary>
        /// Takes a nupleId where its sibling takes a classeMetierId. Because both are Guid, passing
        /// the wrong kind of id would compile, and only the inner service could reject it.
        /// </summary>
        public virtual BusinessResult<bool> VerifierDonneeDefinitionUtilisantNuple(Guid nupleId, Guid perimetreVersionId, Nullable<Guid> versionId) {
            this.BeforeCall("VerifierDonneeDefinitionUtilisantNuple");
            int num;
            try {
                num = 0;
                while (true) {
                    try {
                        return this.InnerInterface.VerifierDonneeDefinitionUtilisantNuple(nupleId, perimetreVersionId, versionId);
                    }
                    catch (Exception exception) {
                        if (this.OnExceptionCall(exception, num)) {
                            num++;
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally {
                this.AfterCall("VerifierDonneeDefinitionUtilisantNuple");
            }
        }
        
        /// <summary>
        /// classeMetierId and nupleId are both nullable and are sent as given. The adapter does not
        /// require either one to be set. codeMetier, a string, is also forwarded without a null or
        /// empty check.
        /// </summary>
        public virtual BusinessResult<bool> VerifierDonneeDefinitionDoublon(Guid donneeDefinitionId, Nullable<Guid> classeMetierId, Nullable<Guid> nupleId, string codeMetier, Guid perimetreId, Guid perimetreVersionId, Nullable<Guid> versionId) {
            this.BeforeCall("VerifierDonneeDefinitionDoublon");
            int num;
            try {
                num = 0;
                while (true) {
                    try {
                        return this.InnerInterface.VerifierDonneeDefinitionDoublon(donneeDefinitionId, classeMetierId, nupleId, codeMetier, perimetreId, perimetreVersionId, versionId);
                    }
                    catch (Exception exception) {
                        if (this.OnExceptionCall(exception, num)) {
                            num++;
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally {
                this.AfterCall("VerifierDonneeDefinitionDoublon");
            }
        }
        
        /// <summary>
        /// Both id collections are IEnumerable&lt;Guid&gt; and are passed without materialization.
        /// The same sequences are handed to each attempt on retry.
        /// </summary>
        public virtual BusinessResult<List<Guid>> ObtenirListeDonneeDefinitionIdDansNupleValorise(IEnumerable<Guid> listeDonneeDefinitionId, IEnumerable<Guid> listePerimetreId, Guid perimetreVersionId, Nullable<Guid> versionId) {
            this.BeforeCall("ObtenirListeDonneeDefinitionIdDansNupleValorise");
            int num;
            try {
                num = 0;
                while (true) {
                    try {
                        return this.InnerInterface.ObtenirListeDonneeDefinitionIdDansNupleValorise(listeDonneeDefinitionId, listePerimetreId, perimetreVersionId, versionId);
                    }
                    catch (Exception exception) {
                        if (this.OnExceptionCall(exception, num)) {
                            num++;
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally {
                this.AfterCall("ObtenirListeDonneeDefinitionIdDansNupleValorise");
            }
        }
        
        /// <summary>
        /// The only argument is perimetreId. The string list in the result is returned as the inner
        /// service built it.
        /// </summary>
        public virtual BusinessResult<List<string>> ObtenirListeModificateur(Guid perimetreId) {
            this.BeforeCall("ObtenirListeModificateur");
            int num;
            try {
                num = 0;
                while (true) {
                    try {
                        return this.InnerInterface.ObtenirListeModificateur(perimetreId);
                    }
                    catch (Exception exception) {
                        if (this.OnExceptionCall(exception, num)) {
                            num++;
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally {
                this.AfterCall("ObtenirListeModificateur");
            }
        }
        
        /// <summary>
        /// Three lists of DonneeCalculeeParametrage of the same type sit side by side, so their
        /// order at the call site must match the declaration. The result maps Guid to string and is
        /// returned without reading its entries. The EnumTypeDonnee value is passed unchanged, with
        /// no range check.
        /// </summary>
        public virtual BusinessResult<Dictionary<Guid, string>> EnregistrerListeDonneeCalculeeParametrage(Lanlavik.Compta.Common.ApplicationParametree.Commun.EnumTypeDonnee typeDonnee, List<DonneeCalculeeParametrage> listeDonneeCalculeeParametrageAjout, List<DonneeCalculeeParametrage> listeDonneeCalculeeParametrageModification, List<DonneeCalculeeParametrage> listeDonneeCalculeeParametrageSuppression, Nullable<Guid> classeMetierId, Nullable<Guid> donneeDefinitionId, IEnumerable<Guid> listePerimetreId, Guid perimetreVersionId) {
            this.BeforeCall("EnregistrerListeDonneeCalculeeParametrage");
            int num;
            try {
                num = 0;
                while (true) {
                    try {
                        return this.InnerInterface.EnregistrerListeDonneeCalculeeParametrage(typeDonnee, listeDonneeCalculeeParametrageAjout, listeDonneeCalculeeParametrageModification, listeDonneeCalculeeParametrageSuppression, classeMetierId, donneeDefinitionId, listePerimetreId, perimetreVersionId);
                    }
                    catch (Exception exception) {
                        if (this.OnExceptionCall(exception, num)) {
                            num++;
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally {
                this.AfterCall("EnregistrerListeDonneeCalculeeParametrage");
            }
        }
        
        /// <summary>
        /// Mirrors EnregistrerListeDonneeCalculeeParametrage with DonneeSaisieParametrage lists. It
        /// shares the same positional order, the same nullable ids and the same Dictionary&lt;Guid,
        /// string&gt; result type.
        /// </summary>
        public virtual BusinessResult<Dictionary<Guid, string>> EnregistrerListeDonneeSaisieParametrage(Lanlavik.Compta.Common.ApplicationParametree.Commun.EnumTypeDonnee typeDonnee, List<DonneeSaisieParametrage> listeDonneeSaisieParametrageAjout, List<DonneeSaisieParametrage> listeDonneeSaisieParametrageModification, List<DonneeSaisieParametrage> listeDonneeSaisieParametrageSuppression, Nullable<Guid> classeMetierId, Nullable<Guid> donneeDefinitionId, IEnumerable<Guid> listePerimetreId, Guid perimetreVersionId) {
            this.BeforeCall("EnregistrerListeDonneeSaisieParametrage");
            int num;
            try {
                num = 0;
                while (true) {
                    try {
                        return this.InnerInterface.EnregistrerListeDonneeSaisieParametrage(typeDonnee, listeDonneeSaisieParametrageAjout, listeDonneeSaisieParametrageModification, listeDonneeSaisieParametrageSuppression, classeMetierId, donneeDefinitionId, listePerimetreId, perimetreVersionId);
                    }
                    catch (Exception exception) {
                        if (this.OnExceptionCall(exception, num)) {
                            num++;
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally {
                this.AfterCall("EnregistrerListeDonneeSaisieParametrage");
            }
        }
        
        /// <summary>
        /// Forwards one elementReferenceId plus version arguments and returns a Guid list. An empty
        /// list from the inner service is returned as is, not treated as a failure.
        /// </summary>
        public virtual BusinessResult<List<Guid>> ObtenirListeDonneeFormuleIdPourElementReferenceId(Guid elementReferenceId, Guid perimetreVersionId, Nullable<Guid> versionId) {
            this.BeforeCall("ObtenirListeDonneeFormuleIdPourElementReferenceId");
            int num;
            try {
                num = 0;
                while (true) {
                    try {
                        return this.InnerInterface.ObtenirListeDonneeFormuleIdPourElementReferenceId(elementReferenceId, perimetreVersionId, versionId);
                    }
                    catch (Exception exception) {
                        if (this.OnExceptionCall(exception, num)) {
                            num++;
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally {
                this.AfterCall("ObtenirListeDonneeFormuleIdPourElementReferenceId");
            }
        }
        
        /// <summary>
        /// Its three IList&lt;InstanceNuple&gt; parameters use capitalized names, unlike the rest
        /// of the class. Positional passing means this has no effect on the call, but the three
        /// lists share a type and must keep their order.
        /// </summary>
        public virtual BusinessResult EnregistrerListeInstanceNuple(IList<InstanceNuple> ListeInstanceNupleAjout, IList<InstanceNuple> ListeInstanceNupleModif, IList<InstanceNuple> ListeInstanceNupleSuppr) {
            this.BeforeCall("EnregistrerListeInstanceNuple");
            int num;
            try {
                num = 0;
                while (true) {
                    try {
                        return this.InnerInterface.EnregistrerListeInstanceNuple(ListeInstanceNupleAjout, ListeInstanceNupleModif, ListeInstanceNupleSuppr);
                    }
                    catch (Exception exception) {
                        if (this.OnExceptionCall(exception, num)) {
                            num++;
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally {
                this.AfterCall("EnregistrerListeInstanceNuple");
            }
        }

        /// <summary>
        /// Same id-plus-version pattern as the bool checks, but it returns a list of InstanceNuple.
        /// A null versionId is forwarded as null.
        /// </summary>
        public virtual BusinessResult<List<InstanceNuple>> ObtenirListeInstanceNupleAvecValeur(Guid nupleId, Guid perimetreVersionId, Nullable<Guid> versionId) {
            this.BeforeCall("ObtenirListeInstanceNupleAvecValeur");
            int num;
            try {
                num = 0;
                while (true) {
                    try {
                        return this.InnerInterface.ObtenirListeInstanceNupleAvecValeur(nupleId, perimetreVersionId, versionId);
                    }
                    catch (Exception exception) {
                        if (this.OnExceptionCall(exception, num)) {
                            num++;
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally {
                this.AfterCall("ObtenirListeInstanceNupleAvecValeur");
            }
        }

        /// <summary>
        /// Returns a single Guid wrapped in BusinessResult&lt;Guid&gt;. The adapter does not
        /// inspect it, so an empty Guid would be returned like any other value.
        /// </summary>
        public virtual BusinessResult<Guid> ObtenirNupleIdPourRelationNupleId(Guid relationNupleId) {
            this.BeforeCall("ObtenirNupleIdPourRelationNupleId");
            int num;
            try {
                num = 0;
                while (true) {
                    try {
                        return this.InnerInterface.ObtenirNupleIdPourRelationNupleId(relationNupleId);
                    }
                    catch (Exception exception) {
                        if (this.OnExceptionCall(exception, num)) {
                            num++;
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally {
                this.AfterCall("ObtenirNupleIdPourRelationNupleId");
            }
        }
        
        /// <summary>
        /// The result element type is written with its full namespace. The id collection is an
        /// IEnumerable reused unchanged on every attempt.
        /// </summary>
        public virtual BusinessResult<List<Lanlavik.Compta.Common.ApplicationParametree.Commun.DescriptionDependanceFormule>> ObtenirListeDonneeFormuleDependance(IEnumerable<Guid> listeDonneeFormuleId, Guid perimetreVersionId, Nullable<Guid> versionId) {
            this.BeforeCall("ObtenirListeDonneeFormuleDependance");
            int num;
            try {
                num = 0;
                while (true) {
                    try {
                        return this.InnerInterface.ObtenirListeDonneeFormuleDependance(listeDonneeFormuleId, perimetreVersionId, versionId);
                    }
                    catch (Exception exception) {
                        if (this.OnExceptionCall(exception, num)) {
                            num++;
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally {
                this.AfterCall("ObtenirListeDonneeFormuleDependance");
            }
        }
        
        /// <summary>
        /// Returns one RelationClasseMetierPourUtilisation for a single relation id. The version
        /// arguments are forwarded like those of the list methods.
        /// </summary>
        public virtual BusinessResult<Lanlavik.Compta.Common.ApplicationParametree.Commun.RelationClasseMetierPourUtilisation> ObtenirRelationClasseMetier(Guid relationClasseMetierId, Guid perimetreVersionId, Nullable<Guid> versionId) {
            this.BeforeCall("ObtenirRelationClasseMetier");
            int num;
            try {
                num = 0;
                while (true) {
                    try {
                        return this.InnerInterface.ObtenirRelationClasseMetier(relationClasseMetierId, perimetreVersionId, versionId);
                    }
                    catch (Exception exception) {
                        if (this.OnExceptionCall(exception, num)) {
                            num++;
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally {
                this.AfterCall("ObtenirRelationClasseMetier");
            }
        }
        
        /// <summary>
        /// Has no id argument besides the version pair. The list of CleRelation comes back
        /// unchanged.
        /// </summary>
        public virtual BusinessResult<List<CleRelation>> ObtenirListeCleRelation(Guid perimetreVersionId, Nullable<Guid> versionId) {
            this.BeforeCall("ObtenirListeCleRelation");
            int num;
            try {
                num = 0;
                while (true) {
                    try {
                        return this.InnerInterface.ObtenirListeCleRelation(perimetreVersionId, versionId);
                    }
                    catch (Exception exception) {
                        if (this.OnExceptionCall(exception, num)) {
                            num++;
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally {
                this.AfterCall("ObtenirListeCleRelation");
            }
        }
        
        /// <summary>
        /// One Guid argument carries either kind of id named by the parameter. The adapter does not
        /// tell them apart; it forwards the value and returns the wrapped bool.
        /// </summary>
        public virtual BusinessResult<bool> VerifierDonneeOuRelationNupleCleRelative(Guid donneeDefinitionOuRelationNupleId, Guid perimetreVersionId, Nullable<Guid> versionId) {
            this.BeforeCall("VerifierDonneeOuRelationNupleCleRelative");
            int num;
            try {
                num = 0;
                while (true) {
                    try {
                        return this.InnerInterface.VerifierDonneeOuRelationNupleCleRelative(donneeDefinitionOuRelationNupleId, perimetreVersionId, versionId);
                    }
                    catch (Exception exception) {
                        if (this.OnExceptionCall(exception, num)) {
                            num++;
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally {
                this.AfterCall("VerifierDonneeOuRelationNupleCleRelative");
            }
        }
        
        /// <summary>
        /// Three List&lt;CleRelation&gt; arguments plus perimetreVersionId are sent together. A
        /// retry resends all three lists, so the outcome after a failed attempt depends on the
        /// inner service and on OnExceptionCall.
        /// </summary>
        public virtual BusinessResult EnregistrerListeCleRelation(List<CleRelation> listeCleRelationAjoutees, List<CleRelation> listeCleRelationModifiees, List<CleRelation> listeCleRelationSupprimees, Guid perimetreVersionId) {
            this.BeforeCall("EnregistrerListeCleRelation");
            int num;
            try {
                num = 0;
                while (true) {
                    try {
                        return this.InnerInterface.EnregistrerListeCleRelation(listeCleRelationAjoutees, listeCleRelationModifiees, listeCleRelationSupprimees, perimetreVersionId);
                    }
                    catch (Exception exception) {
                        if (this.OnExceptionCall(exception, num)) {
                            num++;
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally {
                this.AfterCall("EnregistrerListeCleRelation");
            }
        }
        
        /// <summary>
        /// Like ObtenirListeDonneeDefinitionIdDansNupleValorise, it takes an id sequence and
        /// returns a Guid list. It has no perimeter list argument, only the version pair.
        /// </summary>
        public virtual BusinessResult<List<Guid>> ObtenirListeDonneeDefinitionIdDansCleRelation(IEnumerable<Guid> listeDonneeDefinitionId, Guid perimetreVersionId, Nullable<Guid> versionId) {
            this.BeforeCall("ObtenirListeDonneeDefinitionIdDansCleRelation");
            int num;
            try {
                num = 0;
                while (true) {
                    try {
                        return this.InnerInterface.ObtenirListeDonneeDefinitionIdDansCleRelation(listeDonneeDefinitionId, perimetreVersionId, versionId);
                    }
                    catch (Exception exception) {
                        if (this.OnExceptionCall(exception, num)) {
                            num++;
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally {
                this.AfterCall("ObtenirListeDonneeDefinitionIdDansCleRelation");
            }
        }
        
        /// <summary>
        /// Same pattern as the preceding method, applied to relation ids. The sequence reference is
        /// shared across attempts.
        /// </summary>
        public virtual BusinessResult<List<Guid>> ObtenirListeRelationNupleIdDansCleRelation(IEnumerable<Guid> listeRelationNupleId, Guid perimetreVersionId, Nullable<Guid> versionId) {
            this.BeforeCall("ObtenirListeRelationNupleIdDansCleRelation");
            int num;
            try {
                num = 0;
                while (true) {
                    try {
                        return this.InnerInterface.ObtenirListeRelationNupleIdDansCleRelation(listeRelationNupleId, perimetreVersionId, versionId);
                    }
                    catch (Exception exception) {
                        if (this.OnExceptionCall(exception, num)) {
                            num++;
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally {
                this.AfterCall("ObtenirListeRelationNupleIdDansCleRelation");
            }
        }
        
        /// <summary>
        /// The last check takes only two Guids and no versionId. The skeleton is otherwise
        /// identical: one BeforeCall, retries driven by OnExceptionCall, and one AfterCall in the
        /// finally.
        /// </summary>
        public virtual BusinessResult<bool> VerifierDonneeUtiliseeDansNupleAffichage(Guid donneeDefinitionId, Guid perimetreVersionId) {
            this.BeforeCall("VerifierDonneeUtiliseeDansNupleAffichage");
            int num;
            try {
                num = 0;
                while (true) {
                    try {
                        return this.InnerInterface.VerifierDonneeUtiliseeDansNupleAffichage(donneeDefinitionId, perimetreVersionId);
                    }
                    catch (Exception exception) {
                        if (this.OnExceptionCall(exception, num)) {
                            num++;
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally {
                this.AfterCall("VerifierDonneeUtiliseeDansNupleAffichage");
            }
        }
    }
}
