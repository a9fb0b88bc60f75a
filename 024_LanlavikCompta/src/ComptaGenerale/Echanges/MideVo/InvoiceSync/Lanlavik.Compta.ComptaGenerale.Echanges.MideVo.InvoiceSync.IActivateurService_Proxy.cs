/*
 * Carries two operations across three wrappers. Initialiser takes a dossier Guid and three strings
 * and returns a result holding a TreatmentReport; Desactiver takes a dossier Guid and a string.
 * ActivateurServiceDynamic_ForWCF_Adapter exposes IActivateurService over a base typed on
 * IActivateurServiceDynamic_ForWCF, and ActivateurService_Adapter does the reverse.
 * IActivateurService_Proxy packs the arguments into SingleChannelCallParameter arrays for
 * CallMethod. Each method calls BeforeCall once, retries while OnExceptionCall returns true, and
 * calls AfterCall in a finally block.
 */
namespace Lanlavik.Compta.ComptaGenerale.Echanges.MideVo.InvoiceSync {
    
    
    /// <summary>
    /// Classe ActivateurServiceDynamic_ForWCF_Proxy
    /// </summary>
    public class ActivateurServiceDynamic_ForWCF_Adapter : Lanlavik.ServiceModel.Runtime.Proxies.ServiceProxyBase<Lanlavik.Compta.ComptaGenerale.Echanges.MideVo.InvoiceSync.IActivateurServiceDynamic_ForWCF>, Lanlavik.Compta.ComptaGenerale.Echanges.MideVo.InvoiceSync.IActivateurService {
        
        /// <summary>
        /// The endpoint configuration name, configuration file, context and service provider go
        /// unchanged to ServiceProxyBase.
        /// </summary>
        public ActivateurServiceDynamic_ForWCF_Adapter(string endpointConfigurationName, string wcfFileConfig, Lanlavik.ServiceModel.ClientContextBase context, Lanlavik.ServiceModel.ServiceProvider serviceProvider) : 
                base(endpointConfigurationName, wcfFileConfig, context, serviceProvider) {
        }
        
        /// <summary>
        /// The four arguments pass unchanged on each attempt; none of the strings is checked for
        /// null or empty here.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<Lanlavik.Progiciel.Data.Treatment.TreatmentReport> Initialiser(System.Guid dossierId, string siret, string abonnementId, string pdp) {
            this.BeforeCall("Initialiser");
            try {
                int compteur = 0;
                for (;;) {
                    try {
                        return this.InnerInterface.Initialiser(dossierId, siret, abonnementId, pdp);
                    }
                    catch (System.Exception exception) {
                        // Example: OnExceptionCall(e, 0) returns true and the retry succeeds. The
                        // caller then gets only the successful result, and the first exception is
                        // not surfaced.
                        if (this.OnExceptionCall(exception, compteur)) {
                            compteur = (compteur + 1);
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally {
                // Runs once per call, after the last attempt, whether it succeeded or threw.
                this.AfterCall("Initialiser");
            }
        }
        
        /// <summary>
        /// Returns the plain BusinessResult, unlike Initialiser, whose result is typed on
        /// TreatmentReport.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult Desactiver(System.Guid dossierId, string abonnementId) {
            this.BeforeCall("Desactiver");
            try {
                int compteur = 0;
                for (;;) {
                    try {
                        return this.InnerInterface.Desactiver(dossierId, abonnementId);
                    }
                    catch (System.Exception exception) {
                        if (this.OnExceptionCall(exception, compteur)) {
                            compteur = (compteur + 1);
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally {
                this.AfterCall("Desactiver");
            }
        }
    }
    
    /// <summary>
    /// Classe ActivateurService_Proxy
    /// </summary>
    public class ActivateurService_Adapter : Lanlavik.ServiceModel.Runtime.Proxies.StandardServiceStubBase<Lanlavik.Compta.ComptaGenerale.Echanges.MideVo.InvoiceSync.IActivateurService>, Lanlavik.Compta.ComptaGenerale.Echanges.MideVo.InvoiceSync.IActivateurServiceDynamic_ForWCF {
        
        /// <summary>
        /// Forwards Initialiser from the Dynamic_ForWCF side to InnerInterface on a base typed on
        /// IActivateurService, keeping the argument order.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<Lanlavik.Progiciel.Data.Treatment.TreatmentReport> Initialiser(System.Guid dossierId, string siret, string abonnementId, string pdp) {
            this.BeforeCall("Initialiser");
            try {
                int compteur = 0;
                for (;;) {
                    try {
                        return this.InnerInterface.Initialiser(dossierId, siret, abonnementId, pdp);
                    }
                    catch (System.Exception exception) {
                        // compteur tells OnExceptionCall how many retries came before: 0 on the
                        // first failure, 1 on the second.
                        if (this.OnExceptionCall(exception, compteur)) {
                            compteur = (compteur + 1);
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally {
                this.AfterCall("Initialiser");
            }
        }
        
        /// <summary>
        /// Forwards Desactiver with the same retry and hook pattern as Initialiser.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult Desactiver(System.Guid dossierId, string abonnementId) {
            this.BeforeCall("Desactiver");
            try {
                int compteur = 0;
                for (;;) {
                    try {
                        return this.InnerInterface.Desactiver(dossierId, abonnementId);
                    }
                    catch (System.Exception exception) {
                        if (this.OnExceptionCall(exception, compteur)) {
                            compteur = (compteur + 1);
                            continue;
                        }
                        // Rethrows the original exception once OnExceptionCall refuses a further
                        // attempt.
                        throw;
                    }
                }
            }
            finally {
                this.AfterCall("Desactiver");
            }
        }
    }
    
    /// <summary>
    /// Classe IActivateurService_Proxy
    /// </summary>
    public class IActivateurService_Proxy : Lanlavik.ServiceModel.Runtime.Proxies.SingleChannelProxyBase, Lanlavik.Compta.ComptaGenerale.Echanges.MideVo.InvoiceSync.IActivateurService {
        
        /// <summary>
        /// Passes caller, service provider and client context straight to SingleChannelProxyBase.
        /// </summary>
        public IActivateurService_Proxy(Lanlavik.ServiceModel.SingleChannelCaller caller, Lanlavik.ServiceModel.ServiceProvider serviceProvider, Lanlavik.ServiceModel.ClientContextBase clientContext) : 
                base(caller, serviceProvider, clientContext) {
        }
        
        /// <summary>
        /// Packs the four arguments, sends them as operation Initialiser, and casts the returned
        /// object to BusinessResult&lt;TreatmentReport&gt;.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<Lanlavik.Progiciel.Data.Treatment.TreatmentReport> Initialiser(System.Guid dossierId, string siret, string abonnementId, string pdp) {
            this.BeforeCall("Initialiser");
            try {
                int compteur = 0;
                for (;;) {
                    try {
                        Lanlavik.ServiceModel.SingleChannelCallParameter dossierId_Parameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(((object)(dossierId)), typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                        // Each string keeps typeof(string), so a null siret, abonnementId or pdp
                        // still travels with its declared type.
                        Lanlavik.ServiceModel.SingleChannelCallParameter siret_Parameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(((object)(siret)), typeof(string), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                        Lanlavik.ServiceModel.SingleChannelCallParameter abonnementId_Parameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(((object)(abonnementId)), typeof(string), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                        Lanlavik.ServiceModel.SingleChannelCallParameter pdp_Parameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(((object)(pdp)), typeof(string), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                        // The array order dossierId, siret, abonnementId, pdp mirrors the
                        // signature. Because three of them are strings, swapping two would still
                        // compile. The cast is inside the try, so a wrong result type becomes an
                        // attempt failure.
                        return ((Lanlavik.Data.BusinessResult<Lanlavik.Progiciel.Data.Treatment.TreatmentReport>)(this.CallMethod(typeof(Lanlavik.Compta.ComptaGenerale.Echanges.MideVo.InvoiceSync.IActivateurService), "Initialiser", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                                        dossierId_Parameter,
                                        siret_Parameter,
                                        abonnementId_Parameter,
                                        pdp_Parameter})));
                    }
                    catch (System.Exception exception) {
                        if (this.OnExceptionCall(exception, compteur)) {
                            compteur = (compteur + 1);
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally {
                this.AfterCall("Initialiser");
            }
        }
        
        /// <summary>
        /// Sends two parameters under the operation name Desactiver and casts the result to the
        /// plain BusinessResult.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult Desactiver(System.Guid dossierId, string abonnementId) {
            this.BeforeCall("Desactiver");
            try {
                int compteur = 0;
                for (;;) {
                    try {
                        Lanlavik.ServiceModel.SingleChannelCallParameter dossierId_Parameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(((object)(dossierId)), typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                        Lanlavik.ServiceModel.SingleChannelCallParameter abonnementId_Parameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(((object)(abonnementId)), typeof(string), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                        // The parameters are rebuilt on each attempt because they are created
                        // inside the try.
                        return ((Lanlavik.Data.BusinessResult)(this.CallMethod(typeof(Lanlavik.Compta.ComptaGenerale.Echanges.MideVo.InvoiceSync.IActivateurService), "Desactiver", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                                        dossierId_Parameter,
                                        abonnementId_Parameter})));
                    }
                    catch (System.Exception exception) {
                        if (this.OnExceptionCall(exception, compteur)) {
                            compteur = (compteur + 1);
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally {
                // Pairs with the BeforeCall above, once per call regardless of retries.
                this.AfterCall("Desactiver");
            }
        }
    }
}
