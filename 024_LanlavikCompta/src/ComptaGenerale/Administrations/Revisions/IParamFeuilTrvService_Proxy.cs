#pragma warning disable 1591

namespace Lanlavik.Compta.ComptaGenerale.Administrations.Revisions {
    
    
    /// <summary>
    /// Every operation is declared virtual, so a subclass can override one of them and leave the
    /// rest of the generated pattern unchanged.
    /// </summary>
    public class IParamFeuilTrvService_Proxy : Lanlavik.ServiceModel.Runtime.Proxies.SingleChannelProxyBase, IParamFeuilTrvService, Lanlavik.ServiceModel.IServiceBase {
        
        /// <summary>
        /// Passes caller, service provider and client context straight to the base class; this
        /// class keeps no copy of them and declares no state of its own.
        /// </summary>
        public IParamFeuilTrvService_Proxy(Lanlavik.ServiceModel.SingleChannelCaller caller, Lanlavik.ServiceModel.ServiceProvider serviceProvider, Lanlavik.ServiceModel.ClientContextBase clientContext) : 
                base(caller, serviceProvider, clientContext) {
        }
        
        /// <summary>
        /// Takes no arguments, so it uses the CallMethod overload that receives only the interface
        /// type and the operation name. A null returned by CallMethod passes the cast and is
        /// returned as null.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.FeuilTrvEdiInfoCle>> ChargerParamFeuilTrvEdiCritereAbsent() {
            // BeforeCall sits outside the try block, so if it throws, no attempt is made and
            // AfterCall is not run for this call.
            this.BeforeCall("ChargerParamFeuilTrvEdiCritereAbsent");
            // Local to this call, so every invocation starts at 0. OnExceptionCall sees the value
            // before the increment: the first failure reports 0, the second 1, the third 2.
            int _retry_count = 0;
            // Left unassigned on purpose: the loop can only be left through the break that follows
            // a successful assignment or through a throw, so the return always reads an assigned
            // value.
            Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.FeuilTrvEdiInfoCle>> _tmp_result;
            try {
                // The loop has no limit of its own. Only a successful attempt or a false answer
                // from OnExceptionCall ends it, so any cap on retries lives entirely in
                // OnExceptionCall.
                while (true) {
                    try {
                        // The cast runs inside the inner try. If CallMethod returns an object of
                        // another type, the InvalidCastException goes through OnExceptionCall like
                        // a transport failure and may be retried.
                        _tmp_result = ((Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.FeuilTrvEdiInfoCle>>)(this.CallMethod(typeof(IParamFeuilTrvService), "ChargerParamFeuilTrvEdiCritereAbsent")));
                        // Leaves the loop as soon as one attempt succeeds; the outer finally then
                        // runs AfterCall before the return.
                        break;
                    }
                    catch (System.Exception _error) {
                        // A true answer means try again: the count goes up by one and the loop
                        // repeats the whole CallMethod call with the same arguments.
                        if (this.OnExceptionCall(_error, _retry_count)) {
                            // In the default unchecked context this counter would wrap to
                            // int.MinValue only after int.MaxValue accepted retries.
                            _retry_count = (_retry_count + 1);
                        }
                        else {
                            // The bare throw rethrows the original exception with its stack trace
                            // intact; the outer finally still runs AfterCall before it propagates.
                            throw;
                        }
                    }
                }
            }
            finally {
                // Runs once per public call, after the last attempt, whether it succeeded or was
                // rethrown. BeforeCall and AfterCall therefore bracket the whole series of
                // attempts, not each single attempt.
                this.AfterCall("ChargerParamFeuilTrvEdiCritereAbsent");
            }
            // Reached only after a successful break; a rethrown exception skips it.
            return _tmp_result;
        }
        
        /// <summary>
        /// Same parameterless shape as ChargerParamFeuilTrvEdiCritereAbsent, but the result is cast
        /// to a BusinessResult holding a list of FeuilleTravail.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<FeuilleTravail>> ChargerParamFTAvecCodeEnDoublon() {
            this.BeforeCall("ChargerParamFTAvecCodeEnDoublon");
            // Starts again at 0 here; retry counts are never shared between operations or between
            // calls.
            int _retry_count = 0;
            Lanlavik.Data.BusinessResult<System.Collections.Generic.List<FeuilleTravail>> _tmp_result;
            try {
                while (true) {
                    try {
                        // Only the operation name string tells this call apart from
                        // ChargerParamFTAvecIdFoncEnDoublon and RecupererListeIdFonctionnel, which
                        // have the same signature and result type.
                        _tmp_result = ((Lanlavik.Data.BusinessResult<System.Collections.Generic.List<FeuilleTravail>>)(this.CallMethod(typeof(IParamFeuilTrvService), "ChargerParamFTAvecCodeEnDoublon")));
                        break;
                    }
                    catch (System.Exception _error) {
                        // If OnExceptionCall keeps returning true, this parameterless request is
                        // simply sent again, because no argument state has to be rebuilt.
                        if (this.OnExceptionCall(_error, _retry_count)) {
                            _retry_count = (_retry_count + 1);
                        }
                        else {
                            // Propagates the exception that OnExceptionCall declined to retry, not
                            // a wrapper around it.
                            throw;
                        }
                    }
                }
            }
            finally {
                // Uses the same name string as BeforeCall above, so the two hooks can be paired by
                // name.
                this.AfterCall("ChargerParamFTAvecCodeEnDoublon");
            }
            // The returned BusinessResult is the object from CallMethod after the cast; no other
            // processing is done here.
            return _tmp_result;
        }
        
        /// <summary>
        /// Parameterless and identical in shape to ChargerParamFTAvecCodeEnDoublon; only the
        /// operation name sent to CallMethod differs.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<FeuilleTravail>> ChargerParamFTAvecIdFoncEnDoublon() {
            this.BeforeCall("ChargerParamFTAvecIdFoncEnDoublon");
            int _retry_count = 0;
            Lanlavik.Data.BusinessResult<System.Collections.Generic.List<FeuilleTravail>> _tmp_result;
            try {
                while (true) {
                    try {
                        // An exception from CallMethod leaves _tmp_result unassigned, so the next
                        // attempt overwrites nothing from the failed one.
                        _tmp_result = ((Lanlavik.Data.BusinessResult<System.Collections.Generic.List<FeuilleTravail>>)(this.CallMethod(typeof(IParamFeuilTrvService), "ChargerParamFTAvecIdFoncEnDoublon")));
                        break;
                    }
                    catch (System.Exception _error) {
                        // Passes the current count: after two accepted retries of this operation,
                        // the next failure reports 2.
                        if (this.OnExceptionCall(_error, _retry_count)) {
                            _retry_count = (_retry_count + 1);
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("ChargerParamFTAvecIdFoncEnDoublon");
            }
            return _tmp_result;
        }
        
        /// <summary>
        /// First operation with arguments: a Guid and two ints are each wrapped with their declared
        /// type and sent in the order the method declares them.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<FeuilleTravail> ChargerFeuilleTravailComplete(System.Guid feuilleTravailId, int domaineId, int domaineActivationId) {
            this.BeforeCall("ChargerFeuilleTravailComplete");
            int _retry_count = 0;
            Lanlavik.Data.BusinessResult<FeuilleTravail> _tmp_result;
            try {
                while (true) {
                    try {
                        // The wrappers are built inside the loop, so each retry creates fresh
                        // SingleChannelCallParameter objects from the same argument values. Every
                        // parameter in this class uses the modifier None.
                        Lanlavik.ServiceModel.SingleChannelCallParameter _tmp_parameter_feuilleTravailId = new Lanlavik.ServiceModel.SingleChannelCallParameter(feuilleTravailId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter _tmp_parameter_domaineId = new Lanlavik.ServiceModel.SingleChannelCallParameter(domaineId, typeof(int), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter _tmp_parameter_domaineActivationId = new Lanlavik.ServiceModel.SingleChannelCallParameter(domaineActivationId, typeof(int), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // The array order fixes positional order for CallMethod: feuilleTravailId,
                        // then domaineId, then domaineActivationId. Swapping two entries of the
                        // same type, such as the two ints, would still cast and run.
                        _tmp_result = ((Lanlavik.Data.BusinessResult<FeuilleTravail>)(this.CallMethod(typeof(IParamFeuilTrvService), "ChargerFeuilleTravailComplete", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                                            _tmp_parameter_feuilleTravailId,
                                            _tmp_parameter_domaineId,
                                            _tmp_parameter_domaineActivationId})));
                        // Breaks only after the cast has succeeded, so a wrong result type never
                        // leaves the loop through this path.
                        break;
                    }
                    catch (System.Exception _error) {
                        // A failure while building the wrappers would also land here, since their
                        // construction is inside the inner try.
                        if (this.OnExceptionCall(_error, _retry_count)) {
                            _retry_count = (_retry_count + 1);
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                // Runs even when the loop ends by rethrowing, so AfterCall cannot tell success
                // from failure by itself being called.
                this.AfterCall("ChargerFeuilleTravailComplete");
            }
            // Returns whatever BusinessResult the service produced; any business-level failure it
            // carries is passed through unchanged.
            return _tmp_result;
        }
        
        /// <summary>
        /// Returns a PaginatedBusinessResult keyed by a nullable Guid. firstKey is declared
        /// Nullable, so a null key can be passed, and the key type of the result matches it.
        /// </summary>
        public virtual Lanlavik.Data.PaginatedBusinessResult<System.Nullable<System.Guid>, System.Collections.Generic.List<FeuilleTravail>> ChargerListeFeuilleTravailParPerimetreRattachementParPage(System.Nullable<System.Guid> firstKey, System.Guid perimetreUtilisateurCourant, bool gererContenuClasseur) {
            this.BeforeCall("ChargerListeFeuilleTravailParPerimetreRattachementParPage");
            int _retry_count = 0;
            Lanlavik.Data.PaginatedBusinessResult<System.Nullable<System.Guid>, System.Collections.Generic.List<FeuilleTravail>> _tmp_result;
            try {
                while (true) {
                    try {
                        // A null Nullable<Guid> boxes to a plain null that carries no type, so
                        // passing typeof(Nullable<Guid>) explicitly keeps the declared type with
                        // the value.
                        Lanlavik.ServiceModel.SingleChannelCallParameter _tmp_parameter_firstKey = new Lanlavik.ServiceModel.SingleChannelCallParameter(firstKey, typeof(System.Nullable<System.Guid>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter _tmp_parameter_perimetreUtilisateurCourant = new Lanlavik.ServiceModel.SingleChannelCallParameter(perimetreUtilisateurCourant, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter _tmp_parameter_gererContenuClasseur = new Lanlavik.ServiceModel.SingleChannelCallParameter(gererContenuClasseur, typeof(bool), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // Three arguments in declaration order: page key, user scope Guid, and the
                        // boolean flag.
                        _tmp_result = ((Lanlavik.Data.PaginatedBusinessResult<System.Nullable<System.Guid>, System.Collections.Generic.List<FeuilleTravail>>)(this.CallMethod(typeof(IParamFeuilTrvService), "ChargerListeFeuilleTravailParPerimetreRattachementParPage", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                                            _tmp_parameter_firstKey,
                                            _tmp_parameter_perimetreUtilisateurCourant,
                                            _tmp_parameter_gererContenuClasseur})));
                        break;
                    }
                    catch (System.Exception _error) {
                        if (this.OnExceptionCall(_error, _retry_count)) {
                            // Each increment happens only after OnExceptionCall accepted the
                            // failure, so the count equals the number of completed failed
                            // attempts.
                            _retry_count = (_retry_count + 1);
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                // Name matches the BeforeCall on entry to this method.
                this.AfterCall("ChargerListeFeuilleTravailParPerimetreRattachementParPage");
            }
            return _tmp_result;
        }
        
        /// <summary>
        /// The result is cast to a BusinessResult wrapping a byte array. The byte content is passed
        /// back as received, and nothing here reads or checks it.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<byte[]> ChargerClasseur(int feuilleDomaineId, System.Guid feuilleId, System.Guid versionId) {
            this.BeforeCall("ChargerClasseur");
            int _retry_count = 0;
            Lanlavik.Data.BusinessResult<byte[]> _tmp_result;
            try {
                while (true) {
                    try {
                        // feuilleDomaineId comes first here, ahead of the two Guids, unlike
                        // ChargerFeuilleTravailComplete, where the Guid comes first.
                        Lanlavik.ServiceModel.SingleChannelCallParameter _tmp_parameter_feuilleDomaineId = new Lanlavik.ServiceModel.SingleChannelCallParameter(feuilleDomaineId, typeof(int), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter _tmp_parameter_feuilleId = new Lanlavik.ServiceModel.SingleChannelCallParameter(feuilleId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter _tmp_parameter_versionId = new Lanlavik.ServiceModel.SingleChannelCallParameter(versionId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // Both Guids have the same declared type, so their order in this array is
                        // the only thing that separates feuilleId from versionId.
                        _tmp_result = ((Lanlavik.Data.BusinessResult<byte[]>)(this.CallMethod(typeof(IParamFeuilTrvService), "ChargerClasseur", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                                            _tmp_parameter_feuilleDomaineId,
                                            _tmp_parameter_feuilleId,
                                            _tmp_parameter_versionId})));
                        break;
                    }
                    catch (System.Exception _error) {
                        // Retrying repeats the whole request with the same three arguments.
                        if (this.OnExceptionCall(_error, _retry_count)) {
                            _retry_count = (_retry_count + 1);
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("ChargerClasseur");
            }
            // Returns the same object CallMethod produced on the successful attempt.
            return _tmp_result;
        }
        
        /// <summary>
        /// Same paging shape as ChargerListeFeuilleTravailParPerimetreRattachementParPage, minus
        /// the boolean argument.
        /// </summary>
        public virtual Lanlavik.Data.PaginatedBusinessResult<System.Nullable<System.Guid>, System.Collections.Generic.List<FeuilleTravail>> ChargerListeFeuilTrvVersionProductionParPage(System.Nullable<System.Guid> firstKey, System.Guid perimetreUtilisateurCourant) {
            this.BeforeCall("ChargerListeFeuilTrvVersionProductionParPage");
            int _retry_count = 0;
            Lanlavik.Data.PaginatedBusinessResult<System.Nullable<System.Guid>, System.Collections.Generic.List<FeuilleTravail>> _tmp_result;
            try {
                while (true) {
                    try {
                        // The explicit Nullable<Guid> type is kept even when firstKey is null,
                        // which is the case where the boxed value alone would lose it.
                        Lanlavik.ServiceModel.SingleChannelCallParameter _tmp_parameter_firstKey = new Lanlavik.ServiceModel.SingleChannelCallParameter(firstKey, typeof(System.Nullable<System.Guid>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter _tmp_parameter_perimetreUtilisateurCourant = new Lanlavik.ServiceModel.SingleChannelCallParameter(perimetreUtilisateurCourant, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // Two-element array: page key first, user scope second.
                        _tmp_result = ((Lanlavik.Data.PaginatedBusinessResult<System.Nullable<System.Guid>, System.Collections.Generic.List<FeuilleTravail>>)(this.CallMethod(typeof(IParamFeuilTrvService), "ChargerListeFeuilTrvVersionProductionParPage", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                                            _tmp_parameter_firstKey,
                                            _tmp_parameter_perimetreUtilisateurCourant})));
                        break;
                    }
                    catch (System.Exception _error) {
                        if (this.OnExceptionCall(_error, _retry_count)) {
                            _retry_count = (_retry_count + 1);
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("ChargerListeFeuilTrvVersionProductionParPage");
            }
            return _tmp_result;
        }
        
        /// <summary>
        /// Charger La Liste De Feuille De Travail
        /// </summary>
        public virtual Lanlavik.Data.PaginatedBusinessResult<System.Nullable<System.Guid>, System.Collections.Generic.List<FeuilleTravail>> ChargerListeFeuilleTravailParPerimetreEtListIdFonctionnelParPage(System.Nullable<System.Guid> firstKey, System.Guid perimetreUtilisateurCourant, System.Collections.Generic.List<System.Guid> listeIdFonctionnelFeuilTrv) {
            // Same page key and scope as the other paged loads, plus a list of Guids sent as a
            // third argument.
            this.BeforeCall("ChargerListeFeuilleTravailParPerimetreEtListIdFonctionnelParPage");
            int _retry_count = 0;
            Lanlavik.Data.PaginatedBusinessResult<System.Nullable<System.Guid>, System.Collections.Generic.List<FeuilleTravail>> _tmp_result;
            try {
                while (true) {
                    try {
                        Lanlavik.ServiceModel.SingleChannelCallParameter _tmp_parameter_firstKey = new Lanlavik.ServiceModel.SingleChannelCallParameter(firstKey, typeof(System.Nullable<System.Guid>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter _tmp_parameter_perimetreUtilisateurCourant = new Lanlavik.ServiceModel.SingleChannelCallParameter(perimetreUtilisateurCourant, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // The list is passed as a reference. The same List instance is wrapped
                        // again on every retry, and a null list is wrapped with its declared
                        // List<Guid> type.
                        Lanlavik.ServiceModel.SingleChannelCallParameter _tmp_parameter_listeIdFonctionnelFeuilTrv = new Lanlavik.ServiceModel.SingleChannelCallParameter(listeIdFonctionnelFeuilTrv, typeof(System.Collections.Generic.List<System.Guid>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // Array order: firstKey, perimetreUtilisateurCourant,
                        // listeIdFonctionnelFeuilTrv, matching the method's parameter order.
                        _tmp_result = ((Lanlavik.Data.PaginatedBusinessResult<System.Nullable<System.Guid>, System.Collections.Generic.List<FeuilleTravail>>)(this.CallMethod(typeof(IParamFeuilTrvService), "ChargerListeFeuilleTravailParPerimetreEtListIdFonctionnelParPage", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                                            _tmp_parameter_firstKey,
                                            _tmp_parameter_perimetreUtilisateurCourant,
                                            _tmp_parameter_listeIdFonctionnelFeuilTrv})));
                        break;
                    }
                    catch (System.Exception _error) {
                        if (this.OnExceptionCall(_error, _retry_count)) {
                            _retry_count = (_retry_count + 1);
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                // Runs once, after all attempts for this paged request.
                this.AfterCall("ChargerListeFeuilleTravailParPerimetreEtListIdFonctionnelParPage");
            }
            return _tmp_result;
        }
        
        /// <summary>
        /// The result is the non-generic BusinessResult, so the caller receives status only and no
        /// payload.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult AjouterFeuilleTravail(FeuilleTravail feuille) {
            this.BeforeCall("AjouterFeuilleTravail");
            int _retry_count = 0;
            Lanlavik.Data.BusinessResult _tmp_result;
            try {
                while (true) {
                    try {
                        // The FeuilleTravail object is wrapped by reference with its declared
                        // type. A null feuille is wrapped the same way and not checked here.
                        Lanlavik.ServiceModel.SingleChannelCallParameter _tmp_parameter_feuille = new Lanlavik.ServiceModel.SingleChannelCallParameter(feuille, typeof(FeuilleTravail), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // If OnExceptionCall allows a retry after this call throws, the same
                        // FeuilleTravail reference is sent again.
                        _tmp_result = ((Lanlavik.Data.BusinessResult)(this.CallMethod(typeof(IParamFeuilTrvService), "AjouterFeuilleTravail", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                                            _tmp_parameter_feuille})));
                        break;
                    }
                    catch (System.Exception _error) {
                        // The count passed here is the same for add, update and read operations;
                        // this proxy makes no distinction between them.
                        if (this.OnExceptionCall(_error, _retry_count)) {
                            _retry_count = (_retry_count + 1);
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                // Runs whether the add succeeded or its exception was rethrown.
                this.AfterCall("AjouterFeuilleTravail");
            }
            return _tmp_result;
        }
        
        /// <summary>
        /// Takes a source sheet Guid, its domain id and a destination FeuilleTravail object, and
        /// returns a BusinessResult wrapping a FeuilleTravail.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<FeuilleTravail> DupliquerFeuilleTravail(System.Guid feuilleSourceId, int domaineFeuilTrvSourceId, FeuilleTravail feuilleDestination) {
            this.BeforeCall("DupliquerFeuilleTravail");
            int _retry_count = 0;
            Lanlavik.Data.BusinessResult<FeuilleTravail> _tmp_result;
            try {
                while (true) {
                    try {
                        Lanlavik.ServiceModel.SingleChannelCallParameter _tmp_parameter_feuilleSourceId = new Lanlavik.ServiceModel.SingleChannelCallParameter(feuilleSourceId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter _tmp_parameter_domaineFeuilTrvSourceId = new Lanlavik.ServiceModel.SingleChannelCallParameter(domaineFeuilTrvSourceId, typeof(int), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // The destination object goes last in the array, after the two source
                        // identifiers.
                        Lanlavik.ServiceModel.SingleChannelCallParameter _tmp_parameter_feuilleDestination = new Lanlavik.ServiceModel.SingleChannelCallParameter(feuilleDestination, typeof(FeuilleTravail), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // Cast to BusinessResult<FeuilleTravail>; another result type raises
                        // InvalidCastException, which OnExceptionCall then handles.
                        _tmp_result = ((Lanlavik.Data.BusinessResult<FeuilleTravail>)(this.CallMethod(typeof(IParamFeuilTrvService), "DupliquerFeuilleTravail", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                                            _tmp_parameter_feuilleSourceId,
                                            _tmp_parameter_domaineFeuilTrvSourceId,
                                            _tmp_parameter_feuilleDestination})));
                        break;
                    }
                    catch (System.Exception _error) {
                        if (this.OnExceptionCall(_error, _retry_count)) {
                            // Moves to the next attempt, which rebuilds all three wrappers from
                            // the same arguments.
                            _retry_count = (_retry_count + 1);
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("DupliquerFeuilleTravail");
            }
            return _tmp_result;
        }
        
        /// <summary>
        /// Three arguments: an int domain id, a Guid sheet id and an ActivationFeuilTrv value, with
        /// a status-only BusinessResult in return.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult EnregistrerEtatActivationFeuille(int feuilleDomaineId, System.Guid feuilleId, ActivationFeuilTrv etatActivation) {
            this.BeforeCall("EnregistrerEtatActivationFeuille");
            int _retry_count = 0;
            Lanlavik.Data.BusinessResult _tmp_result;
            try {
                while (true) {
                    try {
                        Lanlavik.ServiceModel.SingleChannelCallParameter _tmp_parameter_feuilleDomaineId = new Lanlavik.ServiceModel.SingleChannelCallParameter(feuilleDomaineId, typeof(int), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter _tmp_parameter_feuilleId = new Lanlavik.ServiceModel.SingleChannelCallParameter(feuilleId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // The ActivationFeuilTrv argument is wrapped with its own declared type,
                        // like every other argument.
                        Lanlavik.ServiceModel.SingleChannelCallParameter _tmp_parameter_etatActivation = new Lanlavik.ServiceModel.SingleChannelCallParameter(etatActivation, typeof(ActivationFeuilTrv), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // Array order: feuilleDomaineId, feuilleId, etatActivation.
                        _tmp_result = ((Lanlavik.Data.BusinessResult)(this.CallMethod(typeof(IParamFeuilTrvService), "EnregistrerEtatActivationFeuille", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                                            _tmp_parameter_feuilleDomaineId,
                                            _tmp_parameter_feuilleId,
                                            _tmp_parameter_etatActivation})));
                        break;
                    }
                    catch (System.Exception _error) {
                        if (this.OnExceptionCall(_error, _retry_count)) {
                            _retry_count = (_retry_count + 1);
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("EnregistrerEtatActivationFeuille");
            }
            return _tmp_result;
        }
        
        /// <summary>
        /// Sends the domain id, scope Guid and code string, and returns a status-only
        /// BusinessResult with no payload.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult TesterUniciteCodeFeuille(int domaineId, System.Guid perimetreId, string code) {
            this.BeforeCall("TesterUniciteCodeFeuille");
            int _retry_count = 0;
            Lanlavik.Data.BusinessResult _tmp_result;
            try {
                while (true) {
                    try {
                        Lanlavik.ServiceModel.SingleChannelCallParameter _tmp_parameter_domaineId = new Lanlavik.ServiceModel.SingleChannelCallParameter(domaineId, typeof(int), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter _tmp_parameter_perimetreId = new Lanlavik.ServiceModel.SingleChannelCallParameter(perimetreId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // A null code boxes to a plain null, so typeof(string) is what keeps the
                        // declared type for this argument.
                        Lanlavik.ServiceModel.SingleChannelCallParameter _tmp_parameter_code = new Lanlavik.ServiceModel.SingleChannelCallParameter(code, typeof(string), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // Array order: domaineId, perimetreId, code.
                        _tmp_result = ((Lanlavik.Data.BusinessResult)(this.CallMethod(typeof(IParamFeuilTrvService), "TesterUniciteCodeFeuille", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                                            _tmp_parameter_domaineId,
                                            _tmp_parameter_perimetreId,
                                            _tmp_parameter_code})));
                        break;
                    }
                    catch (System.Exception _error) {
                        // Each repeated check sends the same code string again.
                        if (this.OnExceptionCall(_error, _retry_count)) {
                            _retry_count = (_retry_count + 1);
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("TesterUniciteCodeFeuille");
            }
            return _tmp_result;
        }
        
        /// <summary>
        /// Takes one FeuilleTravail and returns a BusinessResult wrapping a FeuilleTravail, cast
        /// from the CallMethod result.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<FeuilleTravail> VerifierPasAutreFeuilPlusRecent(FeuilleTravail feuilTrv) {
            this.BeforeCall("VerifierPasAutreFeuilPlusRecent");
            int _retry_count = 0;
            Lanlavik.Data.BusinessResult<FeuilleTravail> _tmp_result;
            try {
                while (true) {
                    try {
                        // The sheet is wrapped by reference; a null reference is wrapped the same
                        // way and not checked here.
                        Lanlavik.ServiceModel.SingleChannelCallParameter _tmp_parameter_feuilTrv = new Lanlavik.ServiceModel.SingleChannelCallParameter(feuilTrv, typeof(FeuilleTravail), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // Single-element parameter array.
                        _tmp_result = ((Lanlavik.Data.BusinessResult<FeuilleTravail>)(this.CallMethod(typeof(IParamFeuilTrvService), "VerifierPasAutreFeuilPlusRecent", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                                            _tmp_parameter_feuilTrv})));
                        break;
                    }
                    catch (System.Exception _error) {
                        if (this.OnExceptionCall(_error, _retry_count)) {
                            _retry_count = (_retry_count + 1);
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("VerifierPasAutreFeuilPlusRecent");
            }
            return _tmp_result;
        }
        
        /// <summary>
        /// Parameterless, with the same result type as the two duplicate loads above; only the
        /// operation name distinguishes the three.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<FeuilleTravail>> RecupererListeIdFonctionnel() {
            this.BeforeCall("RecupererListeIdFonctionnel");
            int _retry_count = 0;
            Lanlavik.Data.BusinessResult<System.Collections.Generic.List<FeuilleTravail>> _tmp_result;
            try {
                while (true) {
                    try {
                        // Uses the overload without a parameter array, like the other
                        // parameterless methods in this class.
                        _tmp_result = ((Lanlavik.Data.BusinessResult<System.Collections.Generic.List<FeuilleTravail>>)(this.CallMethod(typeof(IParamFeuilTrvService), "RecupererListeIdFonctionnel")));
                        break;
                    }
                    catch (System.Exception _error) {
                        if (this.OnExceptionCall(_error, _retry_count)) {
                            _retry_count = (_retry_count + 1);
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("RecupererListeIdFonctionnel");
            }
            return _tmp_result;
        }
        
        /// <summary>
        /// Same signature and result type as ChargerListeProgTrvLieesFeuille: a Guid and an int,
        /// returning a list of InfoSuppressionFeuilTrv.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<InfoSuppressionFeuilTrv>> SuppressionFeuilleTravail(System.Guid feuilTrvId, int domaineId) {
            this.BeforeCall("SuppressionFeuilleTravail");
            int _retry_count = 0;
            Lanlavik.Data.BusinessResult<System.Collections.Generic.List<InfoSuppressionFeuilTrv>> _tmp_result;
            try {
                while (true) {
                    try {
                        Lanlavik.ServiceModel.SingleChannelCallParameter _tmp_parameter_feuilTrvId = new Lanlavik.ServiceModel.SingleChannelCallParameter(feuilTrvId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter _tmp_parameter_domaineId = new Lanlavik.ServiceModel.SingleChannelCallParameter(domaineId, typeof(int), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // Array order: feuilTrvId, then domaineId.
                        _tmp_result = ((Lanlavik.Data.BusinessResult<System.Collections.Generic.List<InfoSuppressionFeuilTrv>>)(this.CallMethod(typeof(IParamFeuilTrvService), "SuppressionFeuilleTravail", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                                            _tmp_parameter_feuilTrvId,
                                            _tmp_parameter_domaineId})));
                        break;
                    }
                    catch (System.Exception _error) {
                        // On an accepted failure, this delete operation is issued again with the
                        // same Guid and domain id.
                        if (this.OnExceptionCall(_error, _retry_count)) {
                            _retry_count = (_retry_count + 1);
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("SuppressionFeuilleTravail");
            }
            return _tmp_result;
        }
        
        /// <summary>
        /// Shares its parameter and result shapes with SuppressionFeuilleTravail; only the
        /// operation name string sent to CallMethod differs.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<InfoSuppressionFeuilTrv>> ChargerListeProgTrvLieesFeuille(System.Guid feuilTrvId, int domaineId) {
            this.BeforeCall("ChargerListeProgTrvLieesFeuille");
            int _retry_count = 0;
            Lanlavik.Data.BusinessResult<System.Collections.Generic.List<InfoSuppressionFeuilTrv>> _tmp_result;
            try {
                while (true) {
                    try {
                        Lanlavik.ServiceModel.SingleChannelCallParameter _tmp_parameter_feuilTrvId = new Lanlavik.ServiceModel.SingleChannelCallParameter(feuilTrvId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter _tmp_parameter_domaineId = new Lanlavik.ServiceModel.SingleChannelCallParameter(domaineId, typeof(int), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // The same two arguments in the same order as SuppressionFeuilleTravail.
                        _tmp_result = ((Lanlavik.Data.BusinessResult<System.Collections.Generic.List<InfoSuppressionFeuilTrv>>)(this.CallMethod(typeof(IParamFeuilTrvService), "ChargerListeProgTrvLieesFeuille", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                                            _tmp_parameter_feuilTrvId,
                                            _tmp_parameter_domaineId})));
                        break;
                    }
                    catch (System.Exception _error) {
                        if (this.OnExceptionCall(_error, _retry_count)) {
                            _retry_count = (_retry_count + 1);
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("ChargerListeProgTrvLieesFeuille");
            }
            return _tmp_result;
        }
        
        /// <summary>
        /// Takes a list of Guids and returns a status-only BusinessResult.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult SupprimerListeFeuilleTravail(System.Collections.Generic.List<System.Guid> listeFeuilTrvId) {
            this.BeforeCall("SupprimerListeFeuilleTravail");
            int _retry_count = 0;
            Lanlavik.Data.BusinessResult _tmp_result;
            try {
                while (true) {
                    try {
                        // The list reference is wrapped on every attempt; an empty or null list is
                        // passed as is, with no check in this method.
                        Lanlavik.ServiceModel.SingleChannelCallParameter _tmp_parameter_listeFeuilTrvId = new Lanlavik.ServiceModel.SingleChannelCallParameter(listeFeuilTrvId, typeof(System.Collections.Generic.List<System.Guid>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // Single-element parameter array holding the list wrapper.
                        _tmp_result = ((Lanlavik.Data.BusinessResult)(this.CallMethod(typeof(IParamFeuilTrvService), "SupprimerListeFeuilleTravail", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                                            _tmp_parameter_listeFeuilTrvId})));
                        break;
                    }
                    catch (System.Exception _error) {
                        // A retry sends the same list instance again, so changes made to it
                        // meanwhile by the caller would be visible in that attempt.
                        if (this.OnExceptionCall(_error, _retry_count)) {
                            _retry_count = (_retry_count + 1);
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("SupprimerListeFeuilleTravail");
            }
            return _tmp_result;
        }
        
        /// <summary>
        /// Takes a sheet Guid and a domain id and returns a BusinessResult wrapping a list of
        /// VersionFeuilTrv.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<VersionFeuilTrv>> ChargementListeVersion(System.Guid feuilTrvId, int domaineId) {
            this.BeforeCall("ChargementListeVersion");
            int _retry_count = 0;
            Lanlavik.Data.BusinessResult<System.Collections.Generic.List<VersionFeuilTrv>> _tmp_result;
            try {
                while (true) {
                    try {
                        Lanlavik.ServiceModel.SingleChannelCallParameter _tmp_parameter_feuilTrvId = new Lanlavik.ServiceModel.SingleChannelCallParameter(feuilTrvId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter _tmp_parameter_domaineId = new Lanlavik.ServiceModel.SingleChannelCallParameter(domaineId, typeof(int), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // Array order: feuilTrvId, then domaineId, the same order as the two
                        // deletion-related loads above.
                        _tmp_result = ((Lanlavik.Data.BusinessResult<System.Collections.Generic.List<VersionFeuilTrv>>)(this.CallMethod(typeof(IParamFeuilTrvService), "ChargementListeVersion", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                                            _tmp_parameter_feuilTrvId,
                                            _tmp_parameter_domaineId})));
                        break;
                    }
                    catch (System.Exception _error) {
                        if (this.OnExceptionCall(_error, _retry_count)) {
                            _retry_count = (_retry_count + 1);
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("ChargementListeVersion");
            }
            return _tmp_result;
        }

        /// <summary>
        /// Sends one FeuilleTravail and returns a BusinessResult wrapping a list of FeuilleTravail.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<FeuilleTravail>> DonnerFeuilTrvDoublonsParIdFonctionnel(FeuilleTravail feuilleAVerifier) {
            this.BeforeCall("DonnerFeuilTrvDoublonsParIdFonctionnel");
            int _retry_count = 0;
            Lanlavik.Data.BusinessResult<System.Collections.Generic.List<FeuilleTravail>> _tmp_result;
            try {
                while (true) {
                    try {
                        // The sheet under check is wrapped by reference with its declared type,
                        // and the same reference is reused on each retry.
                        Lanlavik.ServiceModel.SingleChannelCallParameter _tmp_parameter_feuilleAVerifier = new Lanlavik.ServiceModel.SingleChannelCallParameter(feuilleAVerifier, typeof(FeuilleTravail), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // Single-element parameter array; the result is cast to a BusinessResult
                        // holding a list of FeuilleTravail.
                        _tmp_result = ((Lanlavik.Data.BusinessResult<System.Collections.Generic.List<FeuilleTravail>>)(this.CallMethod(typeof(IParamFeuilTrvService), "DonnerFeuilTrvDoublonsParIdFonctionnel", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                                            _tmp_parameter_feuilleAVerifier})));
                        break;
                    }
                    catch (System.Exception _error) {
                        if (this.OnExceptionCall(_error, _retry_count)) {
                            _retry_count = (_retry_count + 1);
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("DonnerFeuilTrvDoublonsParIdFonctionnel");
            }
            // Last operation of the proxy; like every other one, it returns the successful
            // attempt's result after AfterCall has run.
            return _tmp_result;
        }
    }
}
#pragma warning restore 1591
