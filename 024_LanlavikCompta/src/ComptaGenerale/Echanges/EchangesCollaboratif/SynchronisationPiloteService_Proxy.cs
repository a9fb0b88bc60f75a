/*
 * Provides three classes for the three ContexteSynchronisation operations of
 * ISynchronisationPiloteService, each of which returns a BusinessResult. The two adapters mirror
 * each other. SynchronisationPiloteServiceDynamic_ForWCF_Adapter implements the service interface
 * over a ServiceProxyBase typed on the _ForWCF interface and built from an endpoint configuration.
 * SynchronisationPiloteService_Adapter implements the _ForWCF interface over a
 * StandardServiceStubBase typed on the service interface. ISynchronisationPiloteService_Proxy
 * sends the context as a single typed parameter through CallMethod. Every method brackets its call
 * with BeforeCall and a finally AfterCall, and repeats the call while OnExceptionCall accepts the
 * failure.
 */
namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesCollaboratif {
    using Lanlavik.ServiceModel;
    
    
    /// <summary>
    /// Presents the plain service interface to callers while its base is typed on the _ForWCF
    /// interface. Each method forwards to InnerInterface without transforming the context or the
    /// result.
    /// </summary>
    public class SynchronisationPiloteServiceDynamic_ForWCF_Adapter : Lanlavik.ServiceModel.Runtime.Proxies.ServiceProxyBase<ISynchronisationPiloteServiceDynamic_ForWCF>, ISynchronisationPiloteService {
        
        /// <summary>
        /// The endpoint name, configuration file, client context and service provider are passed to
        /// ServiceProxyBase untouched, and this class stores none of them.
        /// </summary>
        public SynchronisationPiloteServiceDynamic_ForWCF_Adapter(string endpointConfigurationName, string wcfFileConfig, Lanlavik.ServiceModel.ClientContextBase context, Lanlavik.ServiceModel.ServiceProvider serviceProvider) : 
                base(endpointConfigurationName, wcfFileConfig, context, serviceProvider) {
        }
        
        /// <summary>
        /// The same contexte instance is passed on every attempt, so anything the inner call
        /// changes on it stays visible to the next retry.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult SynchroniserDonneesDossier(ContexteSynchronisation contexte) {
            // The name given to BeforeCall and AfterCall is the method's own name, so the two
            // calls pair up per operation.
            this.BeforeCall("SynchroniserDonneesDossier");
            int num = 0;
            try {
                // The loop repeats only through the continue below. A successful return or a
                // rethrow are its only exits.
                for (; ; num++) {
                    try {
                        return this.InnerInterface.SynchroniserDonneesDossier(contexte);
                    }
                    catch (System.Exception ex) {
                        // num is the number of failures before this one: 0 on the first, 1 on the
                        // second, and so on. It is the only retry state OnExceptionCall receives
                        // from this method.
                        if (this.OnExceptionCall(ex, num)) {
                            continue;
                        }
                        // When no retry is granted, the latest exception propagates with its
                        // original stack trace. Earlier exceptions from retried attempts have
                        // already been dropped.
                        throw;
                    }
                }
            }
            finally {
                // Executes after the return value is computed or the exception is rethrown, once
                // per public call however many attempts were made.
                this.AfterCall("SynchroniserDonneesDossier");
            }
        }
        
        /// <summary>
        /// Identical wrapper to SynchroniserDonneesDossier apart from the operation name passed to
        /// BeforeCall, AfterCall and the inner call.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult SynchroniserDonneesHorsDossier(ContexteSynchronisation contexte) {
            this.BeforeCall("SynchroniserDonneesHorsDossier");
            int num = 0;
            try {
                for (; ; num++) {
                    try {
                        return this.InnerInterface.SynchroniserDonneesHorsDossier(contexte);
                    }
                    catch (System.Exception ex) {
                        if (this.OnExceptionCall(ex, num)) {
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally {
                this.AfterCall("SynchroniserDonneesHorsDossier");
            }
        }
        
        /// <summary>
        /// Same wrapper again. A retry calls the publication a second time with the same context.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult PublierDossierCompletSurCollaboratif(ContexteSynchronisation contexte) {
            this.BeforeCall("PublierDossierCompletSurCollaboratif");
            int num = 0;
            try {
                for (; ; num++) {
                    try {
                        return this.InnerInterface.PublierDossierCompletSurCollaboratif(contexte);
                    }
                    catch (System.Exception ex) {
                        if (this.OnExceptionCall(ex, num)) {
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally {
                this.AfterCall("PublierDossierCompletSurCollaboratif");
            }
        }
    }
    
    /// <summary>
    /// The reverse of the adapter above: it implements the _ForWCF interface and forwards to a
    /// StandardServiceStubBase typed on ISynchronisationPiloteService, with no constructor of its
    /// own.
    /// </summary>
    public class SynchronisationPiloteService_Adapter : Lanlavik.ServiceModel.Runtime.Proxies.StandardServiceStubBase<ISynchronisationPiloteService>, ISynchronisationPiloteServiceDynamic_ForWCF {
        
        /// <summary>
        /// Forwards the context unchanged. Any exception from the inner service goes through the
        /// same retry decision before it leaves this method.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult SynchroniserDonneesDossier(ContexteSynchronisation contexte) {
            this.BeforeCall("SynchroniserDonneesDossier");
            int num = 0;
            try {
                for (; ; num++) {
                    try {
                        return this.InnerInterface.SynchroniserDonneesDossier(contexte);
                    }
                    catch (System.Exception ex) {
                        if (this.OnExceptionCall(ex, num)) {
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally {
                this.AfterCall("SynchroniserDonneesDossier");
            }
        }
        
        /// <summary>
        /// Same forwarding wrapper, named SynchroniserDonneesHorsDossier for the bracket calls.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult SynchroniserDonneesHorsDossier(ContexteSynchronisation contexte) {
            this.BeforeCall("SynchroniserDonneesHorsDossier");
            int num = 0;
            try {
                for (; ; num++) {
                    try {
                        return this.InnerInterface.SynchroniserDonneesHorsDossier(contexte);
                    }
                    catch (System.Exception ex) {
                        if (this.OnExceptionCall(ex, num)) {
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally {
                this.AfterCall("SynchroniserDonneesHorsDossier");
            }
        }
        
        /// <summary>
        /// Same forwarding wrapper. The publication may run more than once if OnExceptionCall
        /// returns true after a failure.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult PublierDossierCompletSurCollaboratif(ContexteSynchronisation contexte) {
            this.BeforeCall("PublierDossierCompletSurCollaboratif");
            int num = 0;
            try {
                for (; ; num++) {
                    try {
                        return this.InnerInterface.PublierDossierCompletSurCollaboratif(contexte);
                    }
                    catch (System.Exception ex) {
                        if (this.OnExceptionCall(ex, num)) {
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally {
                this.AfterCall("PublierDossierCompletSurCollaboratif");
            }
        }
    }
    
    /// <summary>
    /// Client implementation that reaches the service through the single-channel caller given to
    /// the base, one CallMethod per operation.
    /// </summary>
    public class ISynchronisationPiloteService_Proxy : Lanlavik.ServiceModel.Runtime.Proxies.SingleChannelProxyBase, ISynchronisationPiloteService {
        
        /// <summary>
        /// Only forwards its arguments to SingleChannelProxyBase.
        /// </summary>
        public ISynchronisationPiloteService_Proxy(Lanlavik.ServiceModel.SingleChannelCaller caller, Lanlavik.ServiceModel.ServiceProvider serviceProvider, Lanlavik.ServiceModel.ClientContextBase clientContext) : 
                base(caller, serviceProvider, clientContext) {
        }
        
        /// <summary>
        /// Every attempt builds a fresh one-element parameter array and dispatches it by interface
        /// type and method name.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult SynchroniserDonneesDossier(ContexteSynchronisation contexte) {
            this.BeforeCall("SynchroniserDonneesDossier");
            int num = 0;
            try {
                for (; ; num++) {
                    try {
                        // The declared type ContexteSynchronisation is given explicitly, so it
                        // stays fixed even for a null context or a subclass instance.
                        Lanlavik.ServiceModel.SingleChannelCallParameter[] parameters = new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                                new Lanlavik.ServiceModel.SingleChannelCallParameter(contexte, typeof(ContexteSynchronisation), SingleChannelCallParameterModifier.None)};
                        // The string must match this method's name. The cast to BusinessResult is
                        // inside the try, so a wrong return type is also handed to
                        // OnExceptionCall.
                        return ((Lanlavik.Data.BusinessResult)(this.CallMethod(typeof(ISynchronisationPiloteService), "SynchroniserDonneesDossier", parameters)));
                    }
                    catch (System.Exception ex) {
                        if (this.OnExceptionCall(ex, num)) {
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally {
                this.AfterCall("SynchroniserDonneesDossier");
            }
        }
        
        public virtual Lanlavik.Data.BusinessResult SynchroniserDonneesHorsDossier(ContexteSynchronisation contexte) {
            this.BeforeCall("SynchroniserDonneesHorsDossier");
            int num = 0;
            try {
                for (; ; num++) {
                    try {
                        Lanlavik.ServiceModel.SingleChannelCallParameter[] parameters = new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                                new Lanlavik.ServiceModel.SingleChannelCallParameter(contexte, typeof(ContexteSynchronisation), SingleChannelCallParameterModifier.None)};
                        // Same dispatch as SynchroniserDonneesDossier, but under the
                        // SynchroniserDonneesHorsDossier method name.
                        return ((Lanlavik.Data.BusinessResult)(this.CallMethod(typeof(ISynchronisationPiloteService), "SynchroniserDonneesHorsDossier", parameters)));
                    }
                    catch (System.Exception ex) {
                        if (this.OnExceptionCall(ex, num)) {
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally {
                this.AfterCall("SynchroniserDonneesHorsDossier");
            }
        }
        
        public virtual Lanlavik.Data.BusinessResult PublierDossierCompletSurCollaboratif(ContexteSynchronisation contexte) {
            this.BeforeCall("PublierDossierCompletSurCollaboratif");
            int num = 0;
            try {
                for (; ; num++) {
                    try {
                        Lanlavik.ServiceModel.SingleChannelCallParameter[] parameters = new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                                new Lanlavik.ServiceModel.SingleChannelCallParameter(contexte, typeof(ContexteSynchronisation), SingleChannelCallParameterModifier.None)};
                        // Dispatches under PublierDossierCompletSurCollaboratif. The parameter
                        // array is identical to the two other methods, so only this name string
                        // selects the operation.
                        return ((Lanlavik.Data.BusinessResult)(this.CallMethod(typeof(ISynchronisationPiloteService), "PublierDossierCompletSurCollaboratif", parameters)));
                    }
                    catch (System.Exception ex) {
                        if (this.OnExceptionCall(ex, num)) {
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally {
                // Closes the bracket opened by the BeforeCall at the top of this method, whatever
                // the outcome of the attempts.
                this.AfterCall("PublierDossierCompletSurCollaboratif");
            }
        }
    }
}
