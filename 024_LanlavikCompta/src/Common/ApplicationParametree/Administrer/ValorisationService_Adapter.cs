#pragma warning disable 1591

namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer {
    
    
    /// <summary>
    /// Holds no state of its own; the inner service, the call hooks and the retry decision all come
    /// from the generic base stub. Every public method is virtual, so a subclass can override a
    /// single operation while keeping the others.
    /// </summary>
    public class ValorisationService_Adapter : Lanlavik.ServiceModel.Runtime.Proxies.StandardServiceStubBase<Lanlavik.Compta.Common.ApplicationParametree.Administrer.IValorisationService>, Lanlavik.Compta.Common.ApplicationParametree.Administrer.IValorisationServiceDynamic_ForWCF {
        
        /// <summary>
        /// This method sets the pattern repeated by every method below, which differ only in the
        /// method name and the arguments they pass through.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.Common.ApplicationParametree.Administrer.NupleDonneeDefinition>> ObtenirListeNupleDonneeDefinition(System.Guid nupleId, System.Collections.Generic.List<System.Guid> listePerimetreId) {
            // Runs before the try, so if BeforeCall itself throws, neither the inner call nor
            // AfterCall happens for this call.
            this.BeforeCall("ObtenirListeNupleDonneeDefinition");
            try {
                // Counts retries already made, not attempts: it is 0 on the first attempt, so
                // OnExceptionCall sees 0 for the first failure, 1 for the second, and so on.
                int repeatCounter = 0;
                // Jump target for a retry; control returns here with the same arguments and an
                // incremented counter, while the outer try/finally is not left, so no extra
                // BeforeCall or AfterCall runs.
                Start:
                try {
                    // A successful return leaves both try blocks at once, and the finally block
                    // still runs AfterCall before the caller receives the result.
                    return base.InnerInterface.ObtenirListeNupleDonneeDefinition(nupleId, listePerimetreId);
                }
                catch (System.Exception excep) {
                    // This loop has no retry limit of its own; how often a call is repeated
                    // depends entirely on what OnExceptionCall returns. For example, if it returns
                    // true for counters 0 and 1 and false for 2, the inner method runs three
                    // times, AfterCall runs once, and the third exception reaches the caller.
                    if (this.OnExceptionCall(excep, repeatCounter)) {
                        // Incremented only on the retry path, so the counter passed to the next
                        // OnExceptionCall equals the number of failures so far minus one.
                        repeatCounter = (repeatCounter + 1);
                        // Each retry repeats the whole inner call, so any effect the failed
                        // attempt already had is not undone here.
                        goto Start;
                    }
                    else {
                        // A bare throw rethrows the caught exception with its original stack
                        // trace, so callers see the inner service's failure rather than a new
                        // exception from this adapter.
                        throw;
                    }
                }
            }
            finally {
                // Uses the same literal name as BeforeCall; the two strings pair the hooks for one
                // call, so both have to change together if the method is renamed.
                this.AfterCall("ObtenirListeNupleDonneeDefinition");
            }
        }
        
        /// <summary>
        /// Same bracket and retry loop as above; the nullable versionId is passed through as is, so
        /// a null value reaches the inner service unchanged.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.Common.ApplicationParametree.Administrer.DonneeDefinitionDansNuple>> ObtenirListeDonneeDefinitionDansNuplePourNupleId(System.Guid nupleId, System.Guid perimetreVersionId, System.Nullable<System.Guid> versionId) {
            this.BeforeCall("ObtenirListeDonneeDefinitionDansNuplePourNupleId");
            try {
                int repeatCounter = 0;
                Start:
                try {
                    // Argument order matches the inner interface method; all three arguments are
                    // value types and are passed unchanged on every retry.
                    return base.InnerInterface.ObtenirListeDonneeDefinitionDansNuplePourNupleId(nupleId, perimetreVersionId, versionId);
                }
                catch (System.Exception excep) {
                    if (this.OnExceptionCall(excep, repeatCounter)) {
                        repeatCounter = (repeatCounter + 1);
                        goto Start;
                    }
                    else {
                        throw;
                    }
                }
            }
            finally {
                this.AfterCall("ObtenirListeDonneeDefinitionDansNuplePourNupleId");
            }
        }
        
        /// <summary>
        /// Both the input and the returned value are lists of identifiers; the adapter neither
        /// filters nor checks the input list, so an empty or null list reaches the inner service as
        /// given.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<System.Guid>> ObtenirListeNupleIdPossedantDonneePourListeNupleId(System.Collections.Generic.List<System.Guid> listeNupleId, System.Guid perimetreVersionId, System.Nullable<System.Guid> versionId) {
            this.BeforeCall("ObtenirListeNupleIdPossedantDonneePourListeNupleId");
            try {
                int repeatCounter = 0;
                Start:
                try {
                    // On a retry the same list instance is passed again, so any change the inner
                    // service made to it during the failed attempt carries over to the next
                    // attempt.
                    return base.InnerInterface.ObtenirListeNupleIdPossedantDonneePourListeNupleId(listeNupleId, perimetreVersionId, versionId);
                }
                catch (System.Exception excep) {
                    if (this.OnExceptionCall(excep, repeatCounter)) {
                        repeatCounter = (repeatCounter + 1);
                        goto Start;
                    }
                    else {
                        throw;
                    }
                }
            }
            finally {
                this.AfterCall("ObtenirListeNupleIdPossedantDonneePourListeNupleId");
            }
        }
        
        /// <summary>
        /// Takes four arguments, one list and three identifiers, and forwards them in the declared
        /// order.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.Common.ApplicationParametree.Administrer.OrdreValeurNuple>> ObtenirListeOrdreValeurNuple(System.Guid nupleId, System.Collections.Generic.List<System.Guid> listePerimetreId, System.Guid perimetreVersionId, System.Nullable<System.Guid> versionId) {
            this.BeforeCall("ObtenirListeOrdreValeurNuple");
            try {
                int repeatCounter = 0;
                Start:
                try {
                    return base.InnerInterface.ObtenirListeOrdreValeurNuple(nupleId, listePerimetreId, perimetreVersionId, versionId);
                }
                catch (System.Exception excep) {
                    if (this.OnExceptionCall(excep, repeatCounter)) {
                        repeatCounter = (repeatCounter + 1);
                        goto Start;
                    }
                    else {
                        throw;
                    }
                }
            }
            finally {
                this.AfterCall("ObtenirListeOrdreValeurNuple");
            }
        }
        
        /// <summary>
        /// The widest operation: five groups of three lists each (add, modify, delete) for instance
        /// tuples, data values, data definitions, value orders and instance lines, followed by the
        /// version identifier. Each group's lists have to stay in this add, modify, delete order
        /// because the call below passes them by position.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult EnregistrerListeNupleValeur(System.Collections.Generic.IList<Lanlavik.Compta.Common.ApplicationParametree.Commun.InstanceNuple> ListeInstanceNupleAjout, System.Collections.Generic.IList<Lanlavik.Compta.Common.ApplicationParametree.Commun.InstanceNuple> ListeInstanceNupleModif, System.Collections.Generic.IList<Lanlavik.Compta.Common.ApplicationParametree.Commun.InstanceNuple> ListeInstanceNupleSuppr, System.Collections.Generic.IList<Lanlavik.Compta.Common.ApplicationParametree.Administrer.DonneeValeurInstanceNuple> ListeDonneeValeurInstanceNupleAjout, System.Collections.Generic.IList<Lanlavik.Compta.Common.ApplicationParametree.Administrer.DonneeValeurInstanceNuple> ListeDonneeValeurInstanceNupleModif, System.Collections.Generic.IList<Lanlavik.Compta.Common.ApplicationParametree.Administrer.DonneeValeurInstanceNuple> ListeDonneeValeurInstanceNupleSuppr, System.Collections.Generic.IList<Lanlavik.Compta.Common.ApplicationParametree.Administrer.NupleDonneeDefinition> ListeNupleDonneeDefinitionAjout, System.Collections.Generic.IList<Lanlavik.Compta.Common.ApplicationParametree.Administrer.NupleDonneeDefinition> ListeNupleDonneeDefinitionModif, System.Collections.Generic.IList<Lanlavik.Compta.Common.ApplicationParametree.Administrer.NupleDonneeDefinition> ListeNupleDonneeDefinitionSuppr, System.Collections.Generic.IList<Lanlavik.Compta.Common.ApplicationParametree.Administrer.OrdreValeurNuple> ListeOrdreValeurNupleAjout, System.Collections.Generic.IList<Lanlavik.Compta.Common.ApplicationParametree.Administrer.OrdreValeurNuple> ListeOrdreValeurNupleModif, System.Collections.Generic.IList<Lanlavik.Compta.Common.ApplicationParametree.Administrer.OrdreValeurNuple> ListeOrdreValeurNupleSuppr, System.Collections.Generic.IList<Lanlavik.Compta.Common.ApplicationParametree.Administrer.LigneInstanceNuple> listeLigneInstanceNupleAjout, System.Collections.Generic.IList<Lanlavik.Compta.Common.ApplicationParametree.Administrer.LigneInstanceNuple> listeLigneInstanceNupleModif, System.Collections.Generic.IList<Lanlavik.Compta.Common.ApplicationParametree.Administrer.LigneInstanceNuple> listeLigneInstanceNupleSuppr, System.Guid perimetreVersionId) {
            this.BeforeCall("EnregistrerListeNupleValeur");
            try {
                int repeatCounter = 0;
                Start:
                try {
                    // All sixteen arguments are forwarded in declared order; if OnExceptionCall
                    // allows a retry, the whole set of changes is sent again, including parts that
                    // may have succeeded during the failed attempt.
                    return base.InnerInterface.EnregistrerListeNupleValeur(ListeInstanceNupleAjout, ListeInstanceNupleModif, ListeInstanceNupleSuppr, ListeDonneeValeurInstanceNupleAjout, ListeDonneeValeurInstanceNupleModif, ListeDonneeValeurInstanceNupleSuppr, ListeNupleDonneeDefinitionAjout, ListeNupleDonneeDefinitionModif, ListeNupleDonneeDefinitionSuppr, ListeOrdreValeurNupleAjout, ListeOrdreValeurNupleModif, ListeOrdreValeurNupleSuppr, listeLigneInstanceNupleAjout, listeLigneInstanceNupleModif, listeLigneInstanceNupleSuppr, perimetreVersionId);
                }
                catch (System.Exception excep) {
                    if (this.OnExceptionCall(excep, repeatCounter)) {
                        repeatCounter = (repeatCounter + 1);
                        goto Start;
                    }
                    else {
                        throw;
                    }
                }
            }
            finally {
                this.AfterCall("EnregistrerListeNupleValeur");
            }
        }
        
        /// <summary>
        /// Returns a boolean wrapped in a business result; the adapter leaves that value as is and
        /// only adds the call bracket and retry loop.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<bool> VerifierValorisationNuplePourPlanComptableAgricole(System.Guid nupleId, System.Guid perimetreVersionId, System.Nullable<System.Guid> versionId) {
            this.BeforeCall("VerifierValorisationNuplePourPlanComptableAgricole");
            try {
                int repeatCounter = 0;
                Start:
                try {
                    return base.InnerInterface.VerifierValorisationNuplePourPlanComptableAgricole(nupleId, perimetreVersionId, versionId);
                }
                catch (System.Exception excep) {
                    if (this.OnExceptionCall(excep, repeatCounter)) {
                        repeatCounter = (repeatCounter + 1);
                        goto Start;
                    }
                    else {
                        throw;
                    }
                }
            }
            finally {
                this.AfterCall("VerifierValorisationNuplePourPlanComptableAgricole");
            }
        }
        
        /// <summary>
        /// Same three-argument shape as the verification method above; the call bracket and retry
        /// loop are identical.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.Common.ApplicationParametree.Administrer.LigneInstanceNuple>> ObtenirListeLigneInstanceNuple(System.Guid nupleId, System.Guid perimetreVersionId, System.Nullable<System.Guid> versionId) {
            this.BeforeCall("ObtenirListeLigneInstanceNuple");
            try {
                int repeatCounter = 0;
                Start:
                try {
                    return base.InnerInterface.ObtenirListeLigneInstanceNuple(nupleId, perimetreVersionId, versionId);
                }
                catch (System.Exception excep) {
                    if (this.OnExceptionCall(excep, repeatCounter)) {
                        repeatCounter = (repeatCounter + 1);
                        goto Start;
                    }
                    else {
                        throw;
                    }
                }
            }
            finally {
                this.AfterCall("ObtenirListeLigneInstanceNuple");
            }
        }
        
        /// <summary>
        /// Differs from the next method only by keying the lookup on a business class identifier
        /// instead of a tuple identifier; both forward four arguments in the same order.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.Common.ApplicationParametree.Commun.DonneeDefinitionSimple>> ObtenirListeDonneeDefinitionSimplePourClasseMetierId(System.Guid classeMetierId, System.Collections.Generic.List<System.Guid> listePerimetreId, System.Guid perimetreVersionId, System.Nullable<System.Guid> versionId) {
            this.BeforeCall("ObtenirListeDonneeDefinitionSimplePourClasseMetierId");
            try {
                int repeatCounter = 0;
                Start:
                try {
                    return base.InnerInterface.ObtenirListeDonneeDefinitionSimplePourClasseMetierId(classeMetierId, listePerimetreId, perimetreVersionId, versionId);
                }
                catch (System.Exception excep) {
                    if (this.OnExceptionCall(excep, repeatCounter)) {
                        repeatCounter = (repeatCounter + 1);
                        goto Start;
                    }
                    else {
                        throw;
                    }
                }
            }
            finally {
                this.AfterCall("ObtenirListeDonneeDefinitionSimplePourClasseMetierId");
            }
        }
        
        /// <summary>
        /// Same list and version arguments as the method above, but keyed on a tuple identifier.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.Common.ApplicationParametree.Commun.DonneeDefinitionSimple>> ObtenirListeDonneeDefinitionSimplePourNupleId(System.Guid nupleId, System.Collections.Generic.List<System.Guid> listePerimetreId, System.Guid perimetreVersionId, System.Nullable<System.Guid> versionId) {
            this.BeforeCall("ObtenirListeDonneeDefinitionSimplePourNupleId");
            try {
                int repeatCounter = 0;
                Start:
                try {
                    return base.InnerInterface.ObtenirListeDonneeDefinitionSimplePourNupleId(nupleId, listePerimetreId, perimetreVersionId, versionId);
                }
                catch (System.Exception excep) {
                    if (this.OnExceptionCall(excep, repeatCounter)) {
                        repeatCounter = (repeatCounter + 1);
                        goto Start;
                    }
                    else {
                        throw;
                    }
                }
            }
            finally {
                this.AfterCall("ObtenirListeDonneeDefinitionSimplePourNupleId");
            }
        }
        
        /// <summary>
        /// Returns a single definition rather than a list; the adapter passes it back exactly as
        /// the inner service returned it.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<Lanlavik.Compta.Common.ApplicationParametree.Commun.DonneeDefinitionSimple> ObtenirDonneeDefinitionSimple(System.Guid donneeDefinitionId, System.Guid perimetreVersionId, System.Nullable<System.Guid> versionId) {
            this.BeforeCall("ObtenirDonneeDefinitionSimple");
            try {
                int repeatCounter = 0;
                Start:
                try {
                    return base.InnerInterface.ObtenirDonneeDefinitionSimple(donneeDefinitionId, perimetreVersionId, versionId);
                }
                catch (System.Exception excep) {
                    if (this.OnExceptionCall(excep, repeatCounter)) {
                        repeatCounter = (repeatCounter + 1);
                        goto Start;
                    }
                    else {
                        throw;
                    }
                }
            }
            finally {
                this.AfterCall("ObtenirDonneeDefinitionSimple");
            }
        }
        
        /// <summary>
        /// The permitted-scope list is forwarded without filtering, so any restriction by scope
        /// depends on the inner service.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.Common.ApplicationParametree.Administrer.NupleAffichage>> ObtenirListeNupleAffichage(System.Collections.Generic.List<System.Guid> listePerimetreAutoriseId, System.Guid perimetreVersionId, System.Nullable<System.Guid> versionId) {
            this.BeforeCall("ObtenirListeNupleAffichage");
            try {
                int repeatCounter = 0;
                Start:
                try {
                    return base.InnerInterface.ObtenirListeNupleAffichage(listePerimetreAutoriseId, perimetreVersionId, versionId);
                }
                catch (System.Exception excep) {
                    if (this.OnExceptionCall(excep, repeatCounter)) {
                        repeatCounter = (repeatCounter + 1);
                        goto Start;
                    }
                    else {
                        throw;
                    }
                }
            }
            finally {
                this.AfterCall("ObtenirListeNupleAffichage");
            }
        }
        
        /// <summary>
        /// Takes a single parameter object instead of separate lists; the same object instance is
        /// passed again on every retry.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult EnregistrerListeNupleAffichage(Lanlavik.Compta.Common.ApplicationParametree.Administrer.ParametreEnregistrerListeNupleAffichage parametres) {
            this.BeforeCall("EnregistrerListeNupleAffichage");
            try {
                int repeatCounter = 0;
                Start:
                try {
                    // Any change the inner service makes to the parameter object during a failed
                    // attempt remains visible on the retry.
                    return base.InnerInterface.EnregistrerListeNupleAffichage(parametres);
                }
                catch (System.Exception excep) {
                    if (this.OnExceptionCall(excep, repeatCounter)) {
                        repeatCounter = (repeatCounter + 1);
                        goto Start;
                    }
                    else {
                        throw;
                    }
                }
            }
            finally {
                this.AfterCall("EnregistrerListeNupleAffichage");
            }
        }
        
        /// <summary>
        /// Accepts IEnumerable arguments and hands the same enumerable instances to the inner
        /// service on each attempt; a lazily evaluated sequence is therefore evaluated again on
        /// each retry.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<string>> VerifierListeNupleAffichageExistePourLibelle(System.Collections.Generic.IEnumerable<string> listeLibelle, Lanlavik.Compta.Common.ApplicationParametree.Commun.EnumTypeElement typeListe, System.Collections.Generic.IEnumerable<System.Guid> listePerimetreId, System.Guid perimetreVersionId, System.Nullable<System.Guid> versionId) {
            this.BeforeCall("VerifierListeNupleAffichageExistePourLibelle");
            try {
                int repeatCounter = 0;
                Start:
                try {
                    // Forwards the five arguments in declared order, with the element type value
                    // between the label sequence and the scope sequence.
                    return base.InnerInterface.VerifierListeNupleAffichageExistePourLibelle(listeLibelle, typeListe, listePerimetreId, perimetreVersionId, versionId);
                }
                catch (System.Exception excep) {
                    if (this.OnExceptionCall(excep, repeatCounter)) {
                        repeatCounter = (repeatCounter + 1);
                        goto Start;
                    }
                    else {
                        throw;
                    }
                }
            }
            finally {
                this.AfterCall("VerifierListeNupleAffichageExistePourLibelle");
            }
        }
        
        /// <summary>
        /// Existence check keyed on a business class identifier; the result is passed through
        /// unchanged.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<bool> NupleAffichageClasseMetierIdExiste(System.Guid classeMetierId, System.Guid perimetreVersionId, System.Nullable<System.Guid> versionId) {
            this.BeforeCall("NupleAffichageClasseMetierIdExiste");
            try {
                int repeatCounter = 0;
                Start:
                try {
                    return base.InnerInterface.NupleAffichageClasseMetierIdExiste(classeMetierId, perimetreVersionId, versionId);
                }
                catch (System.Exception excep) {
                    if (this.OnExceptionCall(excep, repeatCounter)) {
                        repeatCounter = (repeatCounter + 1);
                        goto Start;
                    }
                    else {
                        throw;
                    }
                }
            }
            finally {
                this.AfterCall("NupleAffichageClasseMetierIdExiste");
            }
        }
        
        /// <summary>
        /// Last operation of the contract, the tuple identifier counterpart of the existence check
        /// above.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<bool> NupleAffichageNupleIdExiste(System.Guid nupleId, System.Guid perimetreVersionId, System.Nullable<System.Guid> versionId) {
            this.BeforeCall("NupleAffichageNupleIdExiste");
            try {
                int repeatCounter = 0;
                Start:
                try {
                    // Like every other method here, no argument is checked before the call, so
                    // validation depends on the inner service.
                    return base.InnerInterface.NupleAffichageNupleIdExiste(nupleId, perimetreVersionId, versionId);
                }
                catch (System.Exception excep) {
                    if (this.OnExceptionCall(excep, repeatCounter)) {
                        repeatCounter = (repeatCounter + 1);
                        goto Start;
                    }
                    else {
                        throw;
                    }
                }
            }
            finally {
                // Closes the bracket opened by BeforeCall at the top of this method, after all
                // retries have either succeeded or been given up.
                this.AfterCall("NupleAffichageNupleIdExiste");
            }
        }
    }
}

#pragma warning restore 1591
