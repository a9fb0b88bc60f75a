/*
 * Exposes the category service in both directions between two interfaces.
 * CategorieServiceDynamic_ForWCF_Adapter presents ICategorieService on top of a proxy for
 * ICategorieServiceDynamic_ForWCF. CategorieService_Adapter presents
 * ICategorieServiceDynamic_ForWCF on top of an ICategorieService stub. Both classes offer the same
 * twelve operations and pass each one through the same wrapper: BeforeCall with the operation
 * name, a retry loop around a single forwarded call to InnerInterface, then AfterCall in a finally
 * block. Arguments go through unchanged and results come back unchanged. The base classes supply
 * InnerInterface and, through OnExceptionCall, decide whether a failed attempt is repeated.
 */
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques {
    
    
    /// <summary>
    /// Callers use this class through ICategorieService, and each call is forwarded to
    /// InnerInterface, typed as ICategorieServiceDynamic_ForWCF by the ServiceProxyBase generic
    /// argument. The class declares no fields. The inner interface and whatever BeforeCall,
    /// AfterCall and OnExceptionCall rely on come from ServiceProxyBase. Every method is virtual,
    /// so a subclass can replace the wrapping of one operation and keep the rest.
    /// </summary>
    public class CategorieServiceDynamic_ForWCF_Adapter : Lanlavik.ServiceModel.Runtime.Proxies.ServiceProxyBase<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques.ICategorieServiceDynamic_ForWCF>, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques.ICategorieService, Lanlavik.ServiceModel.IServiceBase {
        
        /// <summary>
        /// Hands all four arguments unchanged to ServiceProxyBase and does nothing else. This
        /// constructor checks none of the endpoint name, configuration file, context or provider
        /// itself.
        /// </summary>
        public CategorieServiceDynamic_ForWCF_Adapter(string endpointConfigurationName, string wcfFileConfig, Lanlavik.ServiceModel.ClientContextBase context, Lanlavik.ServiceModel.ServiceProvider serviceProvider) : 
                base(endpointConfigurationName, wcfFileConfig, context, serviceProvider) {
        }
        
        /// <summary>
        /// Forwards the combined save of dossierId with the lists listeAjout, listeModification,
        /// listeSuppression (Guids), listeRubriqueAjout and listeRubriqueAReactiver. The body is
        /// the pattern that every method in both classes repeats. A change to the bracketing or
        /// retry logic therefore has to be copied by hand into all twenty-four methods.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult EnregistrerListeCategorieEtRubrique(System.Guid dossierId, System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques.Categorie> listeAjout, System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques.Categorie> listeModification, System.Collections.Generic.List<System.Guid> listeSuppression, System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques.Rubrique> listeRubriqueAjout, System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques.Rubrique> listeRubriqueAReactiver) {
            // BeforeCall sits outside the try block. If it throws, the service is never called and
            // AfterCall does not run for this call. The string passed here must match the one
            // passed to AfterCall below, so both change together if the operation is renamed.
            this.BeforeCall("EnregistrerListeCategorieEtRubrique");
            // Declared without a value. The compiler still accepts the final return because the
            // loop can only be left through break, which comes right after result is assigned, or
            // through a throw.
            Lanlavik.Data.BusinessResult result;
            try {
                int tentative;
                // The condition true == true is a constant, so the loop never ends on its own. It
                // stops only on success or when an exception is rethrown. tentative counts the
                // attempts already made: 0 for the first call, 1 for the first retry, and so on.
                for(tentative = 0; (true == true); tentative = (tentative + 1)) {
                    try {
                        // Every attempt passes the same argument values again, including the same
                        // list references. Nothing here rebuilds or resets them between attempts.
                        result = this.InnerInterface.EnregistrerListeCategorieEtRubrique(dossierId, listeAjout, listeModification, listeSuppression, listeRubriqueAjout, listeRubriqueAReactiver);
                        // Only an exception counts as a failure in this loop. A BusinessResult
                        // that comes back normally is returned as is, whatever it reports inside,
                        // and is never retried here.
                        break;
                    }
                    catch (System.Exception e) {
                        // OnExceptionCall receives the exception and the zero-based attempt number
                        // and returns whether to try again. For example, the first call throws and
                        // OnExceptionCall(e, 0) returns true. tentative becomes 1 and the second
                        // call succeeds, so the service was called twice while BeforeCall and
                        // AfterCall each ran once.
                        if ((this.OnExceptionCall(e, tentative) == true)) {
                            // continue runs the loop increment, so the next OnExceptionCall sees
                            // tentative one higher.
                            continue;
                        }
                        else {
                            // throw; rethrows the caught exception with its original stack trace,
                            // which throw e; would reset. The exception that escapes is the one
                            // from the last attempt only.
                            throw;
                        }
                    }
                }
            }
            finally {
                // Runs exactly once per call, after the last attempt, on both the success path and
                // the rethrow path. Retries therefore never add extra BeforeCall/AfterCall pairs.
                this.AfterCall("EnregistrerListeCategorieEtRubrique");
            }
            // Returns the inner result object unchanged. This line is not reached when an
            // exception propagated out of the loop.
            return result;
        }
        
        /// <summary>
        /// Category-only save: dossierId with listeAjout, listeModification and listeSuppression,
        /// without the two Rubrique lists that EnregistrerListeCategorieEtRubrique also carries.
        /// The two methods forward to different members of the inner interface, so keep each call
        /// pointed at its own name.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult EnregistrerListeCategorie(System.Guid dossierId, System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques.Categorie> listeAjout, System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques.Categorie> listeModification, System.Collections.Generic.List<System.Guid> listeSuppression) {
            this.BeforeCall("EnregistrerListeCategorie");
            Lanlavik.Data.BusinessResult result;
            try {
                int tentative;
                for(tentative = 0; (true == true); tentative = (tentative + 1)) {
                    try {
                        // The four arguments are forwarded in the order they were received. Since
                        // listeAjout and listeModification share a type, swapping them here would
                        // still compile.
                        result = this.InnerInterface.EnregistrerListeCategorie(dossierId, listeAjout, listeModification, listeSuppression);
                        break;
                    }
                    catch (System.Exception e) {
                        if ((this.OnExceptionCall(e, tentative) == true)) {
                            continue;
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("EnregistrerListeCategorie");
            }
            return result;
        }
        
        /// <summary>
        /// Takes domaineId (int) before dossierId (Guid). Because the two types differ, swapping
        /// them when forwarding would not compile.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques.Categorie>> ChargerListeCategorie(int domaineId, System.Guid dossierId) {
            this.BeforeCall("ChargerListeCategorie");
            Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques.Categorie>> result;
            try {
                int tentative;
                for(tentative = 0; (true == true); tentative = (tentative + 1)) {
                    try {
                        // The returned BusinessResult wraps a List of Categorie and is handed back
                        // as is. Neither adapter sorts, filters or copies it.
                        result = this.InnerInterface.ChargerListeCategorie(domaineId, dossierId);
                        break;
                    }
                    catch (System.Exception e) {
                        if ((this.OnExceptionCall(e, tentative) == true)) {
                            continue;
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("ChargerListeCategorie");
            }
            return result;
        }
        
        /// <summary>
        /// Both parameters are Guids, dossierId first and idFonctionnel second. A swapped pair
        /// would compile and silently query the wrong key, so the forwarded order must stay as
        /// written.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques.Categorie> ChargerCategorieParIdFonctionnel(System.Guid dossierId, System.Guid idFonctionnel) {
            this.BeforeCall("ChargerCategorieParIdFonctionnel");
            Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques.Categorie> result;
            try {
                int tentative;
                for(tentative = 0; (true == true); tentative = (tentative + 1)) {
                    try {
                        // Forwards the two Guids in declaration order.
                        result = this.InnerInterface.ChargerCategorieParIdFonctionnel(dossierId, idFonctionnel);
                        break;
                    }
                    catch (System.Exception e) {
                        if ((this.OnExceptionCall(e, tentative) == true)) {
                            continue;
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("ChargerCategorieParIdFonctionnel");
            }
            return result;
        }
        
        /// <summary>
        /// Takes only dossierId. Unlike ChargerListeCategorie and
        /// ChargerListeCategorieDossierEtEtalon, there is no domaineId to pass on.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques.Categorie>> ChargerListeCategorieEtalon(System.Guid dossierId) {
            this.BeforeCall("ChargerListeCategorieEtalon");
            Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques.Categorie>> result;
            try {
                int tentative;
                for(tentative = 0; (true == true); tentative = (tentative + 1)) {
                    try {
                        result = this.InnerInterface.ChargerListeCategorieEtalon(dossierId);
                        break;
                    }
                    catch (System.Exception e) {
                        if ((this.OnExceptionCall(e, tentative) == true)) {
                            continue;
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("ChargerListeCategorieEtalon");
            }
            return result;
        }
        
        /// <summary>
        /// Same single dossierId argument as ChargerListeCategorieEtalon, but the result element
        /// type is CategorieEtalonPourLookup rather than Categorie. The declared type of result has
        /// to follow that.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques.CategorieEtalonPourLookup>> ChargerListeCategorieEtalonPourLookup(System.Guid dossierId) {
            this.BeforeCall("ChargerListeCategorieEtalonPourLookup");
            Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques.CategorieEtalonPourLookup>> result;
            try {
                int tentative;
                for(tentative = 0; (true == true); tentative = (tentative + 1)) {
                    try {
                        result = this.InnerInterface.ChargerListeCategorieEtalonPourLookup(dossierId);
                        break;
                    }
                    catch (System.Exception e) {
                        if ((this.OnExceptionCall(e, tentative) == true)) {
                            continue;
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("ChargerListeCategorieEtalonPourLookup");
            }
            return result;
        }
        
        /// <summary>
        /// Has the same parameter types and result type as ChargerListeCategorie. A call routed to
        /// the wrong inner member would compile unnoticed, so the forwarded name must match this
        /// method's name.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques.Categorie>> ChargerListeCategorieDossierEtEtalon(int domaineId, System.Guid dossierId) {
            this.BeforeCall("ChargerListeCategorieDossierEtEtalon");
            Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques.Categorie>> result;
            try {
                int tentative;
                for(tentative = 0; (true == true); tentative = (tentative + 1)) {
                    try {
                        result = this.InnerInterface.ChargerListeCategorieDossierEtEtalon(domaineId, dossierId);
                        break;
                    }
                    catch (System.Exception e) {
                        if ((this.OnExceptionCall(e, tentative) == true)) {
                            continue;
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("ChargerListeCategorieDossierEtEtalon");
            }
            return result;
        }
        
        /// <summary>
        /// Returns a Dictionary keyed by TypeRubrique whose values are lists of Categorie. The
        /// method name must stay exactly as written, because it implements the member of
        /// ICategorieService with that same name.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.Dictionary<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques.Enumerations.TypeRubrique, System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques.Categorie>>> ChargerDicoTypeRubiqueListeCategorie(int domaineId, System.Guid dossierId) {
            this.BeforeCall("ChargerDicoTypeRubiqueListeCategorie");
            Lanlavik.Data.BusinessResult<System.Collections.Generic.Dictionary<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques.Enumerations.TypeRubrique, System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques.Categorie>>> result;
            try {
                int tentative;
                for(tentative = 0; (true == true); tentative = (tentative + 1)) {
                    try {
                        result = this.InnerInterface.ChargerDicoTypeRubiqueListeCategorie(domaineId, dossierId);
                        break;
                    }
                    catch (System.Exception e) {
                        if ((this.OnExceptionCall(e, tentative) == true)) {
                            continue;
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("ChargerDicoTypeRubiqueListeCategorie");
            }
            return result;
        }
        
        /// <summary>
        /// Same shape as ChargerDicoTypeRubiqueListeCategorie: domaineId then dossierId, with the
        /// same dictionary result. Only the forwarded member differs.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.Dictionary<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques.Enumerations.TypeRubrique, System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques.Categorie>>> ChargerDicoTypeRubiqueListeCategorieEtalon(int domaineId, System.Guid dossierId) {
            this.BeforeCall("ChargerDicoTypeRubiqueListeCategorieEtalon");
            Lanlavik.Data.BusinessResult<System.Collections.Generic.Dictionary<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques.Enumerations.TypeRubrique, System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques.Categorie>>> result;
            try {
                int tentative;
                for(tentative = 0; (true == true); tentative = (tentative + 1)) {
                    try {
                        result = this.InnerInterface.ChargerDicoTypeRubiqueListeCategorieEtalon(domaineId, dossierId);
                        break;
                    }
                    catch (System.Exception e) {
                        if ((this.OnExceptionCall(e, tentative) == true)) {
                            continue;
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("ChargerDicoTypeRubiqueListeCategorieEtalon");
            }
            return result;
        }
        
        /// <summary>
        /// Takes the source pair (domaineSourceId, dossierSourceId) before the destination pair
        /// (domaineDestId, dossierDestId), then listeAjoutCategorieId. The two ints and the two
        /// Guids can each be swapped without a compile error, so the order must stay aligned with
        /// the interface. The result is the non-generic BusinessResult.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult ImporterListeCategorie(int domaineSourceId, System.Guid dossierSourceId, int domaineDestId, System.Guid dossierDestId, System.Collections.Generic.List<System.Guid> listeAjoutCategorieId) {
            this.BeforeCall("ImporterListeCategorie");
            Lanlavik.Data.BusinessResult result;
            try {
                int tentative;
                for(tentative = 0; (true == true); tentative = (tentative + 1)) {
                    try {
                        // All five arguments go through in declaration order.
                        result = this.InnerInterface.ImporterListeCategorie(domaineSourceId, dossierSourceId, domaineDestId, dossierDestId, listeAjoutCategorieId);
                        break;
                    }
                    catch (System.Exception e) {
                        if ((this.OnExceptionCall(e, tentative) == true)) {
                            continue;
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("ImporterListeCategorie");
            }
            return result;
        }
        
        /// <summary>
        /// Same arguments as ImporterListeCategorie plus the bool obtenirCategories. This one
        /// returns a BusinessResult carrying a list of Categorie instead of the plain
        /// BusinessResult.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques.Categorie>> ImporterListeCategorieRetour(int domaineSourceId, System.Guid dossierSourceId, int domaineDestId, System.Guid dossierDestId, System.Collections.Generic.List<System.Guid> listeAjoutCategorieId, bool obtenirCategories) {
            this.BeforeCall("ImporterListeCategorieRetour");
            Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques.Categorie>> result;
            try {
                int tentative;
                for(tentative = 0; (true == true); tentative = (tentative + 1)) {
                    try {
                        result = this.InnerInterface.ImporterListeCategorieRetour(domaineSourceId, dossierSourceId, domaineDestId, dossierDestId, listeAjoutCategorieId, obtenirCategories);
                        break;
                    }
                    catch (System.Exception e) {
                        if ((this.OnExceptionCall(e, tentative) == true)) {
                            continue;
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("ImporterListeCategorieRetour");
            }
            return result;
        }
        
        /// <summary>
        /// Takes three Guids (etalonId, dossierId, idCategorieEtalon) and two ints
        /// (domaineEtalonId, domaineDossierId). Any reordering among values of the same type would
        /// compile, so the forwarding order below must mirror the declaration exactly.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques.Categorie> ChargerCategorieDossierEquivalentEtalon(int domaineEtalonId, System.Guid etalonId, int domaineDossierId, System.Guid dossierId, System.Guid idCategorieEtalon) {
            this.BeforeCall("ChargerCategorieDossierEquivalentEtalon");
            Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques.Categorie> result;
            try {
                int tentative;
                for(tentative = 0; (true == true); tentative = (tentative + 1)) {
                    try {
                        // The five arguments go through in the order declared above.
                        result = this.InnerInterface.ChargerCategorieDossierEquivalentEtalon(domaineEtalonId, etalonId, domaineDossierId, dossierId, idCategorieEtalon);
                        break;
                    }
                    catch (System.Exception e) {
                        if ((this.OnExceptionCall(e, tentative) == true)) {
                            continue;
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("ChargerCategorieDossierEquivalentEtalon");
            }
            return result;
        }
    }
    
    /// <summary>
    /// Inverse of the class above. It implements the ICategorieServiceDynamic_ForWCF interface that
    /// the other class wraps, and forwards to an ICategorieService, the interface the other class
    /// exposes. It declares no constructor, so C# supplies a public parameterless one that chains
    /// to the parameterless constructor of StandardServiceStubBase. Its methods use the same
    /// BeforeCall/retry/AfterCall wrapper with the same operation names.
    /// </summary>
    public class CategorieService_Adapter : Lanlavik.ServiceModel.Runtime.Proxies.StandardServiceStubBase<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques.ICategorieService>, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques.ICategorieServiceDynamic_ForWCF {
        
        /// <summary>
        /// Same parameters and wrapping as the client-side method of the same name. Here the target
        /// is the ICategorieService held by StandardServiceStubBase.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult EnregistrerListeCategorieEtRubrique(System.Guid dossierId, System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques.Categorie> listeAjout, System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques.Categorie> listeModification, System.Collections.Generic.List<System.Guid> listeSuppression, System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques.Rubrique> listeRubriqueAjout, System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques.Rubrique> listeRubriqueAReactiver) {
            this.BeforeCall("EnregistrerListeCategorieEtRubrique");
            Lanlavik.Data.BusinessResult result;
            try {
                int tentative;
                for(tentative = 0; (true == true); tentative = (tentative + 1)) {
                    try {
                        // base.InnerInterface is a non-virtual access to the member as
                        // StandardServiceStubBase defines it. Any override of InnerInterface in
                        // this class or a subclass is bypassed here, whereas this.InnerInterface
                        // in the class above dispatches normally.
                        result = base.InnerInterface.EnregistrerListeCategorieEtRubrique(dossierId, listeAjout, listeModification, listeSuppression, listeRubriqueAjout, listeRubriqueAReactiver);
                        break;
                    }
                    catch (System.Exception e) {
                        // The retry decision again belongs to OnExceptionCall, here the one
                        // inherited through StandardServiceStubBase. It gets the same zero-based
                        // attempt count.
                        if ((this.OnExceptionCall(e, tentative) == true)) {
                            continue;
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                // Pairs with the BeforeCall above using the same operation name, so each incoming
                // call produces one bracket however many attempts were made.
                this.AfterCall("EnregistrerListeCategorieEtRubrique");
            }
            return result;
        }
        
        /// <summary>
        /// Forwards the category-only save with its three lists unchanged. As on the client side,
        /// listeAjout and listeModification share a type and must not be swapped.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult EnregistrerListeCategorie(System.Guid dossierId, System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques.Categorie> listeAjout, System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques.Categorie> listeModification, System.Collections.Generic.List<System.Guid> listeSuppression) {
            this.BeforeCall("EnregistrerListeCategorie");
            Lanlavik.Data.BusinessResult result;
            try {
                int tentative;
                for(tentative = 0; (true == true); tentative = (tentative + 1)) {
                    try {
                        result = base.InnerInterface.EnregistrerListeCategorie(dossierId, listeAjout, listeModification, listeSuppression);
                        break;
                    }
                    catch (System.Exception e) {
                        if ((this.OnExceptionCall(e, tentative) == true)) {
                            continue;
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("EnregistrerListeCategorie");
            }
            return result;
        }
        
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques.Categorie>> ChargerListeCategorie(int domaineId, System.Guid dossierId) {
            this.BeforeCall("ChargerListeCategorie");
            Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques.Categorie>> result;
            try {
                int tentative;
                for(tentative = 0; (true == true); tentative = (tentative + 1)) {
                    try {
                        // The int/Guid order of domaineId and dossierId is preserved. The compiler
                        // would reject a swap here.
                        result = base.InnerInterface.ChargerListeCategorie(domaineId, dossierId);
                        break;
                    }
                    catch (System.Exception e) {
                        if ((this.OnExceptionCall(e, tentative) == true)) {
                            continue;
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("ChargerListeCategorie");
            }
            return result;
        }
        
        /// <summary>
        /// The two Guids dossierId and idFonctionnel must reach the inner service in this order,
        /// since a swap would still compile.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques.Categorie> ChargerCategorieParIdFonctionnel(System.Guid dossierId, System.Guid idFonctionnel) {
            this.BeforeCall("ChargerCategorieParIdFonctionnel");
            Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques.Categorie> result;
            try {
                int tentative;
                for(tentative = 0; (true == true); tentative = (tentative + 1)) {
                    try {
                        result = base.InnerInterface.ChargerCategorieParIdFonctionnel(dossierId, idFonctionnel);
                        break;
                    }
                    catch (System.Exception e) {
                        if ((this.OnExceptionCall(e, tentative) == true)) {
                            continue;
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("ChargerCategorieParIdFonctionnel");
            }
            return result;
        }
        
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques.Categorie>> ChargerListeCategorieEtalon(System.Guid dossierId) {
            this.BeforeCall("ChargerListeCategorieEtalon");
            Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques.Categorie>> result;
            try {
                int tentative;
                for(tentative = 0; (true == true); tentative = (tentative + 1)) {
                    try {
                        result = base.InnerInterface.ChargerListeCategorieEtalon(dossierId);
                        break;
                    }
                    catch (System.Exception e) {
                        if ((this.OnExceptionCall(e, tentative) == true)) {
                            continue;
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("ChargerListeCategorieEtalon");
            }
            return result;
        }
        
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques.CategorieEtalonPourLookup>> ChargerListeCategorieEtalonPourLookup(System.Guid dossierId) {
            this.BeforeCall("ChargerListeCategorieEtalonPourLookup");
            Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques.CategorieEtalonPourLookup>> result;
            try {
                int tentative;
                for(tentative = 0; (true == true); tentative = (tentative + 1)) {
                    try {
                        // Returns the CategorieEtalonPourLookup list untouched, as on the client
                        // side.
                        result = base.InnerInterface.ChargerListeCategorieEtalonPourLookup(dossierId);
                        break;
                    }
                    catch (System.Exception e) {
                        if ((this.OnExceptionCall(e, tentative) == true)) {
                            continue;
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("ChargerListeCategorieEtalonPourLookup");
            }
            return result;
        }
        
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques.Categorie>> ChargerListeCategorieDossierEtEtalon(int domaineId, System.Guid dossierId) {
            this.BeforeCall("ChargerListeCategorieDossierEtEtalon");
            Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques.Categorie>> result;
            try {
                int tentative;
                for(tentative = 0; (true == true); tentative = (tentative + 1)) {
                    try {
                        result = base.InnerInterface.ChargerListeCategorieDossierEtEtalon(domaineId, dossierId);
                        break;
                    }
                    catch (System.Exception e) {
                        if ((this.OnExceptionCall(e, tentative) == true)) {
                            continue;
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("ChargerListeCategorieDossierEtEtalon");
            }
            return result;
        }
        
        /// <summary>
        /// The name must match the ICategorieServiceDynamic_ForWCF member exactly as written,
        /// otherwise the interface is no longer implemented.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.Dictionary<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques.Enumerations.TypeRubrique, System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques.Categorie>>> ChargerDicoTypeRubiqueListeCategorie(int domaineId, System.Guid dossierId) {
            this.BeforeCall("ChargerDicoTypeRubiqueListeCategorie");
            Lanlavik.Data.BusinessResult<System.Collections.Generic.Dictionary<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques.Enumerations.TypeRubrique, System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques.Categorie>>> result;
            try {
                int tentative;
                for(tentative = 0; (true == true); tentative = (tentative + 1)) {
                    try {
                        result = base.InnerInterface.ChargerDicoTypeRubiqueListeCategorie(domaineId, dossierId);
                        break;
                    }
                    catch (System.Exception e) {
                        if ((this.OnExceptionCall(e, tentative) == true)) {
                            continue;
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("ChargerDicoTypeRubiqueListeCategorie");
            }
            return result;
        }
        
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.Dictionary<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques.Enumerations.TypeRubrique, System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques.Categorie>>> ChargerDicoTypeRubiqueListeCategorieEtalon(int domaineId, System.Guid dossierId) {
            this.BeforeCall("ChargerDicoTypeRubiqueListeCategorieEtalon");
            Lanlavik.Data.BusinessResult<System.Collections.Generic.Dictionary<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques.Enumerations.TypeRubrique, System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques.Categorie>>> result;
            try {
                int tentative;
                for(tentative = 0; (true == true); tentative = (tentative + 1)) {
                    try {
                        result = base.InnerInterface.ChargerDicoTypeRubiqueListeCategorieEtalon(domaineId, dossierId);
                        break;
                    }
                    catch (System.Exception e) {
                        if ((this.OnExceptionCall(e, tentative) == true)) {
                            continue;
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("ChargerDicoTypeRubiqueListeCategorieEtalon");
            }
            return result;
        }
        
        /// <summary>
        /// Source values come first, then destination values, then the id list. The non-generic
        /// BusinessResult is passed back unchanged.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult ImporterListeCategorie(int domaineSourceId, System.Guid dossierSourceId, int domaineDestId, System.Guid dossierDestId, System.Collections.Generic.List<System.Guid> listeAjoutCategorieId) {
            this.BeforeCall("ImporterListeCategorie");
            Lanlavik.Data.BusinessResult result;
            try {
                int tentative;
                for(tentative = 0; (true == true); tentative = (tentative + 1)) {
                    try {
                        result = base.InnerInterface.ImporterListeCategorie(domaineSourceId, dossierSourceId, domaineDestId, dossierDestId, listeAjoutCategorieId);
                        break;
                    }
                    catch (System.Exception e) {
                        if ((this.OnExceptionCall(e, tentative) == true)) {
                            continue;
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("ImporterListeCategorie");
            }
            return result;
        }
        
        /// <summary>
        /// Forwards obtenirCategories last, after the id list, matching the declaration.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques.Categorie>> ImporterListeCategorieRetour(int domaineSourceId, System.Guid dossierSourceId, int domaineDestId, System.Guid dossierDestId, System.Collections.Generic.List<System.Guid> listeAjoutCategorieId, bool obtenirCategories) {
            this.BeforeCall("ImporterListeCategorieRetour");
            Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques.Categorie>> result;
            try {
                int tentative;
                for(tentative = 0; (true == true); tentative = (tentative + 1)) {
                    try {
                        result = base.InnerInterface.ImporterListeCategorieRetour(domaineSourceId, dossierSourceId, domaineDestId, dossierDestId, listeAjoutCategorieId, obtenirCategories);
                        break;
                    }
                    catch (System.Exception e) {
                        if ((this.OnExceptionCall(e, tentative) == true)) {
                            continue;
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("ImporterListeCategorieRetour");
            }
            return result;
        }
        
        /// <summary>
        /// Same five-argument forwarding as the client-side method. The three Guids and two ints
        /// keep their declared order.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques.Categorie> ChargerCategorieDossierEquivalentEtalon(int domaineEtalonId, System.Guid etalonId, int domaineDossierId, System.Guid dossierId, System.Guid idCategorieEtalon) {
            this.BeforeCall("ChargerCategorieDossierEquivalentEtalon");
            Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques.Categorie> result;
            try {
                int tentative;
                for(tentative = 0; (true == true); tentative = (tentative + 1)) {
                    try {
                        result = base.InnerInterface.ChargerCategorieDossierEquivalentEtalon(domaineEtalonId, etalonId, domaineDossierId, dossierId, idCategorieEtalon);
                        break;
                    }
                    catch (System.Exception e) {
                        if ((this.OnExceptionCall(e, tentative) == true)) {
                            continue;
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                // Runs once after the final attempt of this last operation, as in every other
                // method of both classes.
                this.AfterCall("ChargerCategorieDossierEquivalentEtalon");
            }
            return result;
        }
    }
}
