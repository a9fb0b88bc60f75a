/*
 * Wraps four dossier-permanent operations on a company: ChargerEntreprise,
 * ChargerEntrepriseExercices, ChargerJuridiqueEntrepriseExercices and MettreAJourVariablesNGUID.
 * DPEntrepriseServiceDynamic_ForWCF_Adapter presents IDPEntrepriseService over a ServiceProxyBase
 * typed by the _ForWCF contract. DPEntrepriseService_Adapter does the reverse over a stub typed by
 * IDPEntrepriseService. IDPEntrepriseService_Proxy sends each call through CallMethod with wrapped
 * parameters. Every method calls BeforeCall once, retries while OnExceptionCall(ex, i) returns
 * true, and calls AfterCall in finally, so the two hooks are paired even when an exception
 * escapes.
 */
namespace Lanlavik.Compta.Common.GestionEntreprises {
    
    
    // Proxy pour l'interface IDPEntrepriseServiceDynamic_ForWCF
    public class DPEntrepriseServiceDynamic_ForWCF_Adapter : Lanlavik.ServiceModel.Runtime.Proxies.ServiceProxyBase<Lanlavik.Compta.Common.GestionEntreprises.IDPEntrepriseServiceDynamic_ForWCF>, Lanlavik.Compta.Common.GestionEntreprises.IDPEntrepriseService {
        
        /// <summary>
        /// The constructor only forwards the endpoint name, WCF config file, client context and
        /// service provider to ServiceProxyBase; nothing is stored or checked in this class.
        /// </summary>
        public DPEntrepriseServiceDynamic_ForWCF_Adapter(string endpointConfigurationName, string wcfFileConfig, Lanlavik.ServiceModel.ClientContextBase context, Lanlavik.ServiceModel.ServiceProvider serviceProvider) : 
                base(endpointConfigurationName, wcfFileConfig, context, serviceProvider) {
        }
        
        /// <summary>
        /// Forwards idEntreprise to InnerInterface and returns its BusinessResult of DPEntreprise
        /// as is. Example trace: attempt i = 0 throws, OnExceptionCall(ex, 0) returns false, the
        /// exception is rethrown, and the finally block still calls AfterCall once before control
        /// leaves the method.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.GestionEntreprises.DossierPermanents.DPEntreprise> ChargerEntreprise(System.Guid idEntreprise) {
            this.BeforeCall("ChargerEntreprise");
            try {
                for (int i = 0; ; i = (i + 1)) {
                    try {
                        return this.InnerInterface.ChargerEntreprise(idEntreprise);
                    }
                    catch (System.Exception ex) {
                        if ((this.OnExceptionCall(ex, i) == false)) {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("ChargerEntreprise");
            }
        }
        
        /// <summary>
        /// exerciceComptaIds is handed on as the same list reference, and this method neither
        /// copies nor checks it, so a null or empty list reaches InnerInterface unchanged.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.GestionEntreprises.DossierPermanents.DPEntreprise> ChargerEntrepriseExercices(System.Guid idEntreprise, System.Collections.Generic.List<System.Guid> exerciceComptaIds) {
            this.BeforeCall("ChargerEntrepriseExercices");
            try {
                for (int i = 0; ; i = (i + 1)) {
                    try {
                        return this.InnerInterface.ChargerEntrepriseExercices(idEntreprise, exerciceComptaIds);
                    }
                    catch (System.Exception ex) {
                        if ((this.OnExceptionCall(ex, i) == false)) {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("ChargerEntrepriseExercices");
            }
        }
        
        /// <summary>
        /// Same shape as ChargerEntrepriseExercices, except that the result is a BusinessResult of
        /// DPJuridique.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.GestionEntreprises.DossierPermanents.DPJuridique> ChargerJuridiqueEntrepriseExercices(System.Guid idEntreprise, System.Collections.Generic.List<System.Guid> exerciceComptaIds) {
            this.BeforeCall("ChargerJuridiqueEntrepriseExercices");
            try {
                // Each pass of the loop is a complete new call with the same arguments, and i
                // counts the failed attempts so far. On the third try, OnExceptionCall has already
                // been asked with 0 and then 1.
                for (int i = 0; ; i = (i + 1)) {
                    try {
                        return this.InnerInterface.ChargerJuridiqueEntrepriseExercices(idEntreprise, exerciceComptaIds);
                    }
                    catch (System.Exception ex) {
                        if ((this.OnExceptionCall(ex, i) == false)) {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("ChargerJuridiqueEntrepriseExercices");
            }
        }
        
        /// <summary>
        /// Returns the non-generic BusinessResult; the dossier argument is forwarded without
        /// inspection.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult MettreAJourVariablesNGUID(Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers.Dossier dossier) {
            this.BeforeCall("MettreAJourVariablesNGUID");
            try {
                for (int i = 0; ; i = (i + 1)) {
                    try {
                        return this.InnerInterface.MettreAJourVariablesNGUID(dossier);
                    }
                    catch (System.Exception ex) {
                        if ((this.OnExceptionCall(ex, i) == false)) {
                            throw;
                        }
                    }
                }
            }
            finally {
                // AfterCall gets the same name string as the BeforeCall at the top of the method.
                // It runs on success, on rethrow and after any number of retries.
                this.AfterCall("MettreAJourVariablesNGUID");
            }
        }
    }
    
    // Adaptateur pour l'interface IDPEntrepriseService
    public class DPEntrepriseService_Adapter : Lanlavik.ServiceModel.Runtime.Proxies.StandardServiceStubBase<Lanlavik.Compta.Common.GestionEntreprises.IDPEntrepriseService>, Lanlavik.Compta.Common.GestionEntreprises.IDPEntrepriseServiceDynamic_ForWCF {
        
        /// <summary>
        /// The pairing here is reversed from the first adapter: the base is typed by
        /// IDPEntrepriseService and the class exposes the _ForWCF contract. Each method hands its
        /// arguments to InnerInterface unchanged inside the same retry frame.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.GestionEntreprises.DossierPermanents.DPEntreprise> ChargerEntreprise(System.Guid idEntreprise) {
            this.BeforeCall("ChargerEntreprise");
            try {
                for (int i = 0; ; i = (i + 1)) {
                    try {
                        return this.InnerInterface.ChargerEntreprise(idEntreprise);
                    }
                    catch (System.Exception ex) {
                        if ((this.OnExceptionCall(ex, i) == false)) {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("ChargerEntreprise");
            }
        }
        
        /// <summary>
        /// The list of exercise identifiers goes to InnerInterface as the caller's own reference;
        /// this method makes no copy of it.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.GestionEntreprises.DossierPermanents.DPEntreprise> ChargerEntrepriseExercices(System.Guid idEntreprise, System.Collections.Generic.List<System.Guid> exerciceComptaIds) {
            this.BeforeCall("ChargerEntrepriseExercices");
            try {
                for (int i = 0; ; i = (i + 1)) {
                    try {
                        return this.InnerInterface.ChargerEntrepriseExercices(idEntreprise, exerciceComptaIds);
                    }
                    catch (System.Exception ex) {
                        if ((this.OnExceptionCall(ex, i) == false)) {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("ChargerEntrepriseExercices");
            }
        }
        
        public virtual Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.GestionEntreprises.DossierPermanents.DPJuridique> ChargerJuridiqueEntrepriseExercices(System.Guid idEntreprise, System.Collections.Generic.List<System.Guid> exerciceComptaIds) {
            this.BeforeCall("ChargerJuridiqueEntrepriseExercices");
            try {
                for (int i = 0; ; i = (i + 1)) {
                    try {
                        return this.InnerInterface.ChargerJuridiqueEntrepriseExercices(idEntreprise, exerciceComptaIds);
                    }
                    catch (System.Exception ex) {
                        if ((this.OnExceptionCall(ex, i) == false)) {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("ChargerJuridiqueEntrepriseExercices");
            }
        }
        
        /// <summary>
        /// As long as OnExceptionCall keeps returning true, the loop calls
        /// MettreAJourVariablesNGUID again, so that hook alone decides how many times the update is
        /// attempted.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult MettreAJourVariablesNGUID(Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers.Dossier dossier) {
            this.BeforeCall("MettreAJourVariablesNGUID");
            try {
                for (int i = 0; ; i = (i + 1)) {
                    try {
                        return this.InnerInterface.MettreAJourVariablesNGUID(dossier);
                    }
                    catch (System.Exception ex) {
                        if ((this.OnExceptionCall(ex, i) == false)) {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("MettreAJourVariablesNGUID");
            }
        }
    }
    
    // Proxy pour l'interface IDPEntrepriseService défini dans le contrat de service IDPEntrepriseService
    public class IDPEntrepriseService_Proxy : Lanlavik.ServiceModel.Runtime.Proxies.SingleChannelProxyBase, Lanlavik.Compta.Common.GestionEntreprises.IDPEntrepriseService {
        
        /// <summary>
        /// Keeps nothing itself: the caller, service provider and client context go to
        /// SingleChannelProxyBase, whose CallMethod the methods below use.
        /// </summary>
        public IDPEntrepriseService_Proxy(Lanlavik.ServiceModel.SingleChannelCaller caller, Lanlavik.ServiceModel.ServiceProvider serviceProvider, Lanlavik.ServiceModel.ClientContextBase clientContext) : 
                base(caller, serviceProvider, clientContext) {
        }
        
        /// <summary>
        /// Wraps idEntreprise as a Guid parameter with modifier None and calls CallMethod with the
        /// IDPEntrepriseService type and the literal name ChargerEntreprise. The object result is
        /// cast to the generic BusinessResult of DPEntreprise.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.GestionEntreprises.DossierPermanents.DPEntreprise> ChargerEntreprise(System.Guid idEntreprise) {
            this.BeforeCall("ChargerEntreprise");
            try {
                for (int i = 0; ; i = (i + 1)) {
                    try {
                        Lanlavik.ServiceModel.SingleChannelCallParameter param0 = new Lanlavik.ServiceModel.SingleChannelCallParameter(idEntreprise, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        return ((Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.GestionEntreprises.DossierPermanents.DPEntreprise>)(this.CallMethod(typeof(Lanlavik.Compta.Common.GestionEntreprises.IDPEntrepriseService), "ChargerEntreprise", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                                    param0})));
                    }
                    catch (System.Exception ex) {
                        // OnExceptionCall receives the exception and the zero-based attempt index.
                        // Returning true sends control back to rebuild param0 and call CallMethod
                        // again.
                        if ((this.OnExceptionCall(ex, i) == false)) {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("ChargerEntreprise");
            }
        }
        
        public virtual Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.GestionEntreprises.DossierPermanents.DPEntreprise> ChargerEntrepriseExercices(System.Guid idEntreprise, System.Collections.Generic.List<System.Guid> exerciceComptaIds) {
            this.BeforeCall("ChargerEntrepriseExercices");
            try {
                for (int i = 0; ; i = (i + 1)) {
                    try {
                        // Parameters go in signature order, idEntreprise and then
                        // exerciceComptaIds. The list is tagged with its declared type, List of
                        // Guid, so even a null list reaches CallMethod with a type attached.
                        Lanlavik.ServiceModel.SingleChannelCallParameter param0 = new Lanlavik.ServiceModel.SingleChannelCallParameter(idEntreprise, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter param1 = new Lanlavik.ServiceModel.SingleChannelCallParameter(exerciceComptaIds, typeof(System.Collections.Generic.List<System.Guid>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // The operation name is a plain string literal, so renaming the interface
                        // method without updating it here would not be caught by the compiler.
                        return ((Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.GestionEntreprises.DossierPermanents.DPEntreprise>)(this.CallMethod(typeof(Lanlavik.Compta.Common.GestionEntreprises.IDPEntrepriseService), "ChargerEntrepriseExercices", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                                    param0,
                                    param1})));
                    }
                    catch (System.Exception ex) {
                        if ((this.OnExceptionCall(ex, i) == false)) {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("ChargerEntrepriseExercices");
            }
        }
        
        public virtual Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.GestionEntreprises.DossierPermanents.DPJuridique> ChargerJuridiqueEntrepriseExercices(System.Guid idEntreprise, System.Collections.Generic.List<System.Guid> exerciceComptaIds) {
            this.BeforeCall("ChargerJuridiqueEntrepriseExercices");
            try {
                for (int i = 0; ; i = (i + 1)) {
                    try {
                        // Both parameters are built inside the try, so each retry constructs new
                        // wrappers around the same idEntreprise value and the same list reference.
                        Lanlavik.ServiceModel.SingleChannelCallParameter param0 = new Lanlavik.ServiceModel.SingleChannelCallParameter(idEntreprise, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter param1 = new Lanlavik.ServiceModel.SingleChannelCallParameter(exerciceComptaIds, typeof(System.Collections.Generic.List<System.Guid>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // A result whose runtime type is not the DPJuridique BusinessResult makes
                        // the cast throw InvalidCastException inside the try. That exception then
                        // goes to OnExceptionCall like any other.
                        return ((Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.GestionEntreprises.DossierPermanents.DPJuridique>)(this.CallMethod(typeof(Lanlavik.Compta.Common.GestionEntreprises.IDPEntrepriseService), "ChargerJuridiqueEntrepriseExercices", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                                    param0,
                                    param1})));
                    }
                    catch (System.Exception ex) {
                        if ((this.OnExceptionCall(ex, i) == false)) {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("ChargerJuridiqueEntrepriseExercices");
            }
        }
        
        public virtual Lanlavik.Data.BusinessResult MettreAJourVariablesNGUID(Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers.Dossier dossier) {
            this.BeforeCall("MettreAJourVariablesNGUID");
            try {
                for (int i = 0; ; i = (i + 1)) {
                    try {
                        Lanlavik.ServiceModel.SingleChannelCallParameter param0 = new Lanlavik.ServiceModel.SingleChannelCallParameter(dossier, typeof(Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers.Dossier), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // Casts to the non-generic BusinessResult, unlike the three load
                        // operations; a null result passes the cast and is returned as null.
                        return ((Lanlavik.Data.BusinessResult)(this.CallMethod(typeof(Lanlavik.Compta.Common.GestionEntreprises.IDPEntrepriseService), "MettreAJourVariablesNGUID", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                                    param0})));
                    }
                    catch (System.Exception ex) {
                        // A false result from OnExceptionCall ends the loop by rethrowing, so no
                        // BusinessResult is produced and the caller receives the exception.
                        if ((this.OnExceptionCall(ex, i) == false)) {
                            throw;
                        }
                    }
                }
            }
            finally {
                // Runs once per call to MettreAJourVariablesNGUID, however many attempts the loop
                // made.
                this.AfterCall("MettreAJourVariablesNGUID");
            }
        }
    }
}
