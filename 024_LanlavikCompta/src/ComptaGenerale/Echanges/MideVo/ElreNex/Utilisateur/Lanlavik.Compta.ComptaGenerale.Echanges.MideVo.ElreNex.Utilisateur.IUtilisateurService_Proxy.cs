/*
 * Carries four operations across three wrappers: ChargerUtilisateur, which takes a Guid and
 * returns a result holding a Utilisateur, two Publier overloads, and
 * PublierListeUtilisateurDomaineCourant. UtilisateurServiceDynamic_ForWCF_Adapter exposes
 * IUtilisateurService over a base typed on IUtilisateurServiceDynamic_ForWCF.
 * UtilisateurService_Adapter does the reverse, and IUtilisateurService_Proxy sends each call by
 * operation name through CallMethod with boxed SingleChannelCallParameter values. Every method
 * calls BeforeCall once, then runs a retry loop that OnExceptionCall governs through a retry
 * counter, then calls AfterCall in a finally block.
 */
namespace Lanlavik.Compta.ComptaGenerale.Echanges.MideVo.ElreNex.Utilisateur {
    
    
    /// <summary>
    /// Classe UtilisateurServiceDynamic_ForWCF_Proxy
    /// </summary>
    public class UtilisateurServiceDynamic_ForWCF_Adapter : Lanlavik.ServiceModel.Runtime.Proxies.ServiceProxyBase<Lanlavik.Compta.ComptaGenerale.Echanges.MideVo.ElreNex.Utilisateur.IUtilisateurServiceDynamic_ForWCF>, Lanlavik.Compta.ComptaGenerale.Echanges.MideVo.ElreNex.Utilisateur.IUtilisateurService {
        
        /// <summary>
        /// All four arguments go unchanged to ServiceProxyBase; the constructor adds no checks and
        /// no state.
        /// </summary>
        public UtilisateurServiceDynamic_ForWCF_Adapter(string endpointConfigurationName, string wcfFileConfig, Lanlavik.ServiceModel.ClientContextBase context, Lanlavik.ServiceModel.ServiceProvider serviceProvider) : 
                base(endpointConfigurationName, wcfFileConfig, context, serviceProvider) {
        }
        
        /// <summary>
        /// Returns the inner result without any cast or conversion, on the first attempt that does
        /// not throw.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Echanges.MideVo.ElreNex.Utilisateur.Utilisateur> ChargerUtilisateur(System.Guid utilisateurId) {
            // The operation name given to BeforeCall matches the one given to AfterCall in the
            // finally block, and each is called once per call rather than once per attempt.
            this.BeforeCall("ChargerUtilisateur");
            try {
                // compteur starts at 0 and grows by one per accepted retry. A call that succeeds
                // on its third attempt has passed 0 and then 1 to OnExceptionCall.
                int compteur = 0;
                for (;;) {
                    try {
                        return this.InnerInterface.ChargerUtilisateur(utilisateurId);
                    }
                    catch (System.Exception exception) {
                        // True means another attempt with the same utilisateurId. False lets the
                        // current exception leave through throw; below.
                        if (this.OnExceptionCall(exception, compteur)) {
                            compteur = (compteur + 1);
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally {
                // Runs once whatever the number of attempts, including when the exception escapes
                // to the caller.
                this.AfterCall("ChargerUtilisateur");
            }
        }
        
        /// <summary>
        /// The single-user overload takes the report as a Guid, rapportId, while the list overload
        /// takes a TreatmentReport object.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult Publier(Lanlavik.Compta.ComptaGenerale.Echanges.MideVo.ElreNex.Utilisateur.Utilisateur elreNexUtilisateur, bool envoiForce, System.Guid rapportId) {
            this.BeforeCall("Publier");
            try {
                int compteur = 0;
                for (;;) {
                    try {
                        // Overload resolution on the argument types picks the inner single-user
                        // Publier.
                        return this.InnerInterface.Publier(elreNexUtilisateur, envoiForce, rapportId);
                    }
                    catch (System.Exception exception) {
                        if (this.OnExceptionCall(exception, compteur)) {
                            compteur = (compteur + 1);
                            continue;
                        }
                        // Rethrows the same exception object, so the caller sees the last
                        // attempt's failure and not the earlier ones.
                        throw;
                    }
                }
            }
            finally {
                this.AfterCall("Publier");
            }
        }
        
        /// <summary>
        /// The list overload gives BeforeCall and AfterCall the same name, Publier, as the
        /// single-user overload, so these hooks cannot tell the two apart by name.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult Publier(System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Echanges.MideVo.ElreNex.Utilisateur.Utilisateur> listeElreNexUtilisateur, bool envoiForce, Lanlavik.Progiciel.Data.Treatment.TreatmentReport rapport) {
            this.BeforeCall("Publier");
            try {
                int compteur = 0;
                for (;;) {
                    try {
                        // The list and report references are forwarded as they are; this wrapper
                        // does not test them for null or empty.
                        return this.InnerInterface.Publier(listeElreNexUtilisateur, envoiForce, rapport);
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
                this.AfterCall("Publier");
            }
        }
        
        /// <summary>
        /// No user is passed in; only envoiForce and rapport are forwarded to the inner service.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult PublierListeUtilisateurDomaineCourant(bool envoiForce, Lanlavik.Progiciel.Data.Treatment.TreatmentReport rapport) {
            this.BeforeCall("PublierListeUtilisateurDomaineCourant");
            try {
                int compteur = 0;
                for (;;) {
                    try {
                        // Same retry shape as the other methods: the inner call is repeated with
                        // identical arguments while OnExceptionCall returns true.
                        return this.InnerInterface.PublierListeUtilisateurDomaineCourant(envoiForce, rapport);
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
                this.AfterCall("PublierListeUtilisateurDomaineCourant");
            }
        }
    }
    
    /// <summary>
    /// Classe UtilisateurService_Proxy
    /// </summary>
    public class UtilisateurService_Adapter : Lanlavik.ServiceModel.Runtime.Proxies.StandardServiceStubBase<Lanlavik.Compta.ComptaGenerale.Echanges.MideVo.ElreNex.Utilisateur.IUtilisateurService>, Lanlavik.Compta.ComptaGenerale.Echanges.MideVo.ElreNex.Utilisateur.IUtilisateurServiceDynamic_ForWCF {
        
        /// <summary>
        /// Forwards in the opposite direction to the adapter above: this class implements
        /// IUtilisateurServiceDynamic_ForWCF and calls InnerInterface on a base typed on
        /// IUtilisateurService.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Echanges.MideVo.ElreNex.Utilisateur.Utilisateur> ChargerUtilisateur(System.Guid utilisateurId) {
            this.BeforeCall("ChargerUtilisateur");
            try {
                int compteur = 0;
                for (;;) {
                    try {
                        return this.InnerInterface.ChargerUtilisateur(utilisateurId);
                    }
                    catch (System.Exception exception) {
                        // OnExceptionCall receives only the exception and the count of earlier
                        // retries; this class adds no filter of its own on exception type.
                        if (this.OnExceptionCall(exception, compteur)) {
                            compteur = (compteur + 1);
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally {
                // Being in finally, this also runs when OnExceptionCall itself throws.
                this.AfterCall("ChargerUtilisateur");
            }
        }
        
        /// <summary>
        /// Forwards the single-user overload; elreNexUtilisateur, envoiForce and rapportId reach
        /// the inner call unchanged.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult Publier(Lanlavik.Compta.ComptaGenerale.Echanges.MideVo.ElreNex.Utilisateur.Utilisateur elreNexUtilisateur, bool envoiForce, System.Guid rapportId) {
            this.BeforeCall("Publier");
            try {
                int compteur = 0;
                for (;;) {
                    try {
                        return this.InnerInterface.Publier(elreNexUtilisateur, envoiForce, rapportId);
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
                this.AfterCall("Publier");
            }
        }
        
        /// <summary>
        /// Forwards the list overload. Both overloads report the name Publier to the before and
        /// after hooks.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult Publier(System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Echanges.MideVo.ElreNex.Utilisateur.Utilisateur> listeElreNexUtilisateur, bool envoiForce, Lanlavik.Progiciel.Data.Treatment.TreatmentReport rapport) {
            this.BeforeCall("Publier");
            try {
                int compteur = 0;
                for (;;) {
                    try {
                        return this.InnerInterface.Publier(listeElreNexUtilisateur, envoiForce, rapport);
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
                this.AfterCall("Publier");
            }
        }
        
        /// <summary>
        /// Forwards the flag and the report unchanged, with the same once-only BeforeCall and
        /// AfterCall around the retry loop.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult PublierListeUtilisateurDomaineCourant(bool envoiForce, Lanlavik.Progiciel.Data.Treatment.TreatmentReport rapport) {
            this.BeforeCall("PublierListeUtilisateurDomaineCourant");
            try {
                int compteur = 0;
                for (;;) {
                    try {
                        return this.InnerInterface.PublierListeUtilisateurDomaineCourant(envoiForce, rapport);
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
                this.AfterCall("PublierListeUtilisateurDomaineCourant");
            }
        }
    }
    
    /// <summary>
    /// Classe IUtilisateurService_Proxy
    /// </summary>
    public class IUtilisateurService_Proxy : Lanlavik.ServiceModel.Runtime.Proxies.SingleChannelProxyBase, Lanlavik.Compta.ComptaGenerale.Echanges.MideVo.ElreNex.Utilisateur.IUtilisateurService {
        
        /// <summary>
        /// Passes caller, service provider and client context straight to SingleChannelProxyBase;
        /// the class keeps no fields of its own.
        /// </summary>
        public IUtilisateurService_Proxy(Lanlavik.ServiceModel.SingleChannelCaller caller, Lanlavik.ServiceModel.ServiceProvider serviceProvider, Lanlavik.ServiceModel.ClientContextBase clientContext) : 
                base(caller, serviceProvider, clientContext) {
        }
        
        /// <summary>
        /// Wraps utilisateurId in a one-element parameter array and casts the object CallMethod
        /// returns back to BusinessResult&lt;Utilisateur&gt;.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Echanges.MideVo.ElreNex.Utilisateur.Utilisateur> ChargerUtilisateur(System.Guid utilisateurId) {
            this.BeforeCall("ChargerUtilisateur");
            try {
                int compteur = 0;
                for (;;) {
                    try {
                        // The Guid is boxed to object, and typeof(Guid) keeps its declared type
                        // beside the value.
                        Lanlavik.ServiceModel.SingleChannelCallParameter utilisateurId_Parameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(((object)(utilisateurId)), typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                        // The cast is inside the try, so a result of another type counts as a
                        // failed attempt for OnExceptionCall.
                        return ((Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Echanges.MideVo.ElreNex.Utilisateur.Utilisateur>)(this.CallMethod(typeof(Lanlavik.Compta.ComptaGenerale.Echanges.MideVo.ElreNex.Utilisateur.IUtilisateurService), "ChargerUtilisateur", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                                        utilisateurId_Parameter})));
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
                this.AfterCall("ChargerUtilisateur");
            }
        }
        
        public virtual Lanlavik.Data.BusinessResult Publier(Lanlavik.Compta.ComptaGenerale.Echanges.MideVo.ElreNex.Utilisateur.Utilisateur elreNexUtilisateur, bool envoiForce, System.Guid rapportId) {
            this.BeforeCall("Publier");
            try {
                int compteur = 0;
                for (;;) {
                    try {
                        // elreNexUtilisateur may be null; its declared type still travels in the
                        // parameter.
                        Lanlavik.ServiceModel.SingleChannelCallParameter elreNexUtilisateur_Parameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(((object)(elreNexUtilisateur)), typeof(Lanlavik.Compta.ComptaGenerale.Echanges.MideVo.ElreNex.Utilisateur.Utilisateur), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                        Lanlavik.ServiceModel.SingleChannelCallParameter envoiForce_Parameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(((object)(envoiForce)), typeof(bool), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                        Lanlavik.ServiceModel.SingleChannelCallParameter rapportId_Parameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(((object)(rapportId)), typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                        // Sent under the operation name Publier, with the parameters in signature
                        // order: user, flag, report id.
                        return ((Lanlavik.Data.BusinessResult)(this.CallMethod(typeof(Lanlavik.Compta.ComptaGenerale.Echanges.MideVo.ElreNex.Utilisateur.IUtilisateurService), "Publier", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                                        elreNexUtilisateur_Parameter,
                                        envoiForce_Parameter,
                                        rapportId_Parameter})));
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
                this.AfterCall("Publier");
            }
        }
        
        public virtual Lanlavik.Data.BusinessResult Publier(System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Echanges.MideVo.ElreNex.Utilisateur.Utilisateur> listeElreNexUtilisateur, bool envoiForce, Lanlavik.Progiciel.Data.Treatment.TreatmentReport rapport) {
            this.BeforeCall("Publier");
            try {
                int compteur = 0;
                for (;;) {
                    try {
                        // The declared type is the concrete List<Utilisateur> from the signature,
                        // not the runtime type of the list passed in.
                        Lanlavik.ServiceModel.SingleChannelCallParameter listeElreNexUtilisateur_Parameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(((object)(listeElreNexUtilisateur)), typeof(System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Echanges.MideVo.ElreNex.Utilisateur.Utilisateur>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                        Lanlavik.ServiceModel.SingleChannelCallParameter envoiForce_Parameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(((object)(envoiForce)), typeof(bool), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                        Lanlavik.ServiceModel.SingleChannelCallParameter rapport_Parameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(((object)(rapport)), typeof(Lanlavik.Progiciel.Data.Treatment.TreatmentReport), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                        // The operation name sent is Publier2, not Publier. The two overloads that
                        // share the name Publier in IUtilisateurService therefore reach CallMethod
                        // under different names, while BeforeCall and AfterCall still receive
                        // Publier.
                        return ((Lanlavik.Data.BusinessResult)(this.CallMethod(typeof(Lanlavik.Compta.ComptaGenerale.Echanges.MideVo.ElreNex.Utilisateur.IUtilisateurService), "Publier2", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                                        listeElreNexUtilisateur_Parameter,
                                        envoiForce_Parameter,
                                        rapport_Parameter})));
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
                this.AfterCall("Publier");
            }
        }
        
        public virtual Lanlavik.Data.BusinessResult PublierListeUtilisateurDomaineCourant(bool envoiForce, Lanlavik.Progiciel.Data.Treatment.TreatmentReport rapport) {
            this.BeforeCall("PublierListeUtilisateurDomaineCourant");
            try {
                int compteur = 0;
                for (;;) {
                    try {
                        Lanlavik.ServiceModel.SingleChannelCallParameter envoiForce_Parameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(((object)(envoiForce)), typeof(bool), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                        Lanlavik.ServiceModel.SingleChannelCallParameter rapport_Parameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(((object)(rapport)), typeof(Lanlavik.Progiciel.Data.Treatment.TreatmentReport), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                        // Two parameters in signature order, envoiForce then rapport, sent under
                        // PublierListeUtilisateurDomaineCourant.
                        return ((Lanlavik.Data.BusinessResult)(this.CallMethod(typeof(Lanlavik.Compta.ComptaGenerale.Echanges.MideVo.ElreNex.Utilisateur.IUtilisateurService), "PublierListeUtilisateurDomaineCourant", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                                        envoiForce_Parameter,
                                        rapport_Parameter})));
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
                this.AfterCall("PublierListeUtilisateurDomaineCourant");
            }
        }
    }
}
