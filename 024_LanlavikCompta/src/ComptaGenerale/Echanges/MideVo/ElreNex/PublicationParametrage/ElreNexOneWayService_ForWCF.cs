/*
 * Carries the two void operations of IElreNexOneWayService, which both take a domain id, a one-way
 * process Guid and an ElreNexPublicationParam, through the same three layers as the other
 * services: a client adapter over the WCF contract, a server adapter back to the service
 * interface, and a proxy that calls CallMethod by name. The two operations differ only in the
 * method name they forward. Since nothing is returned, each retry loop is left by break after a
 * successful attempt rather than by return.
 */
namespace Lanlavik.Compta.ComptaGenerale.Echanges.MideVo.ElreNex.PublicationParametrage {
    using System;
    using Lanlavik.ServiceModel;
    using Lanlavik.ServiceModel.Runtime.Proxies;

    /// <summary>
    /// Exposes IElreNexOneWayService over the WCF interface in InnerInterface. Both methods
    /// return nothing, so success is signalled only by the absence of an exception.
    /// </summary>
    public class ElreNexOneWayServiceDynamic_ForWCF_Adapter : ServiceProxyBase<IElreNexOneWayServiceDynamic_ForWCF>, IElreNexOneWayService {
        
        /// <summary>
        /// The arguments are handed to ServiceProxyBase unchanged.
        /// </summary>
        public ElreNexOneWayServiceDynamic_ForWCF_Adapter(string endpointConfigurationName, string wcfFileConfig, ClientContextBase context, ServiceProvider serviceProvider) : 
                base(endpointConfigurationName, wcfFileConfig, context, serviceProvider) {
        }
        
        /// <summary>
        /// ElreNexPublicationParam is named relative to the enclosing namespace; it is the same
        /// type the proxy spells out in full.
        /// </summary>
        public virtual void EnvoyerParametrageDossierVersElreNex(int domaineId, System.Guid oneWayProcessId, Echanges.MideVo.ElreNex.ElreNexPublicationParam elreNexPublicationParam) {
            // Called once before any attempt; if it throws, AfterCall does not run.
            this.BeforeCall("EnvoyerParametrageDossierVersElreNex");
            try {
                // Counts failed attempts; the first failure reaches OnExceptionCall with 0, the
                // second with 1.
                System.Int32 num = 0;
                while (true) {
                    try {
                        // The three arguments are forwarded in signature order. On success,
                        // control falls through to the break below.
                        base.InnerInterface.EnvoyerParametrageDossierVersElreNex(domaineId, oneWayProcessId, elreNexPublicationParam);
                    }
                    catch (System.Exception ex) {
                        // True means try the call again with the next num; false lets the
                        // exception escape.
                        if (this.OnExceptionCall(ex, num)) {
                            num = (num + 1);
                            continue;
                        }
                        else {
                            // Rethrows the original exception with its stack trace.
                            throw;
                        }
                    }
                    // This break is the only way out of the loop after a successful attempt;
                    // without it the call would repeat forever.
                    break;
                }
            }
            finally {
                // Runs after success and after the final rethrow alike.
                this.AfterCall("EnvoyerParametrageDossierVersElreNex");
            }
        }
        
        /// <summary>
        /// Identical to the dossier variant apart from the forwarded method name.
        /// </summary>
        public virtual void EnvoyerParametrageEtalonVersElreNex(int domaineId, System.Guid oneWayProcessId, Echanges.MideVo.ElreNex.ElreNexPublicationParam elreNexPublicationParam) {
            this.BeforeCall("EnvoyerParametrageEtalonVersElreNex");
            try {
                System.Int32 num = 0;
                while (true) {
                    try {
                        base.InnerInterface.EnvoyerParametrageEtalonVersElreNex(domaineId, oneWayProcessId, elreNexPublicationParam);
                    }
                    catch (System.Exception ex) {
                        if (this.OnExceptionCall(ex, num)) {
                            num = (num + 1);
                            continue;
                        }
                        else {
                            throw;
                        }
                    }
                    break;
                }
            }
            finally {
                this.AfterCall("EnvoyerParametrageEtalonVersElreNex");
            }
        }
    }
    
    /// <summary>
    /// The reverse direction: implements the WCF interface and forwards each call to
    /// IElreNexOneWayService, with the same wrapper.
    /// </summary>
    public class ElreNexOneWayService_Adapter : StandardServiceStubBase<IElreNexOneWayService>, IElreNexOneWayServiceDynamic_ForWCF {
        
        /// <summary>
        /// Forwards to the IElreNexOneWayService in InnerInterface; a retry calls it again with the
        /// same three arguments.
        /// </summary>
        public virtual void EnvoyerParametrageDossierVersElreNex(int domaineId, System.Guid oneWayProcessId, Echanges.MideVo.ElreNex.ElreNexPublicationParam elreNexPublicationParam) {
            this.BeforeCall("EnvoyerParametrageDossierVersElreNex");
            try {
                System.Int32 num = 0;
                while (true) {
                    try {
                        base.InnerInterface.EnvoyerParametrageDossierVersElreNex(domaineId, oneWayProcessId, elreNexPublicationParam);
                    }
                    catch (System.Exception ex) {
                        if (this.OnExceptionCall(ex, num)) {
                            num = (num + 1);
                            continue;
                        }
                        else {
                            throw;
                        }
                    }
                    // Ends the loop after a successful attempt; removing it would repeat the call
                    // endlessly.
                    break;
                }
            }
            finally {
                this.AfterCall("EnvoyerParametrageDossierVersElreNex");
            }
        }
        
        /// <summary>
        /// Same wrapper and arguments as the dossier variant.
        /// </summary>
        public virtual void EnvoyerParametrageEtalonVersElreNex(int domaineId, System.Guid oneWayProcessId, Echanges.MideVo.ElreNex.ElreNexPublicationParam elreNexPublicationParam) {
            this.BeforeCall("EnvoyerParametrageEtalonVersElreNex");
            try {
                System.Int32 num = 0;
                while (true) {
                    try {
                        base.InnerInterface.EnvoyerParametrageEtalonVersElreNex(domaineId, oneWayProcessId, elreNexPublicationParam);
                    }
                    catch (System.Exception ex) {
                        if (this.OnExceptionCall(ex, num)) {
                            num = (num + 1);
                            continue;
                        }
                        else {
                            throw;
                        }
                    }
                    break;
                }
            }
            finally {
                this.AfterCall("EnvoyerParametrageEtalonVersElreNex");
            }
        }
    }
    
    /// <summary>
    /// Sends both operations through CallMethod on SingleChannelProxyBase; the class adds no fields
    /// of its own.
    /// </summary>
    public class IElreNexOneWayService_Proxy : SingleChannelProxyBase, IElreNexOneWayService {
        
        public IElreNexOneWayService_Proxy(SingleChannelCaller caller, ServiceProvider serviceProvider, ClientContextBase clientContext) : 
                base(caller, serviceProvider, clientContext) {
        }
        
        public virtual void EnvoyerParametrageDossierVersElreNex(int domaineId, System.Guid oneWayProcessId, Lanlavik.Compta.ComptaGenerale.Echanges.MideVo.ElreNex.ElreNexPublicationParam elreNexPublicationParam) {
            this.BeforeCall("EnvoyerParametrageDossierVersElreNex");
            try {
                System.Int32 num = 0;
                while (true) {
                    try {
                        // The three parameters are built in the order of the interface signature
                        // and passed to CallMethod in that order. Each is tagged with its declared
                        // type and the None modifier.
                        Lanlavik.ServiceModel.SingleChannelCallParameter p1 = new Lanlavik.ServiceModel.SingleChannelCallParameter(domaineId, typeof(int), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter p2 = new Lanlavik.ServiceModel.SingleChannelCallParameter(oneWayProcessId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter p3 = new Lanlavik.ServiceModel.SingleChannelCallParameter(elreNexPublicationParam, typeof(Lanlavik.Compta.ComptaGenerale.Echanges.MideVo.ElreNex.ElreNexPublicationParam), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // Any result of CallMethod is ignored. The method name is a string literal
                        // that must match the interface member.
                        this.CallMethod(typeof(IElreNexOneWayService), "EnvoyerParametrageDossierVersElreNex", p1, p2, p3);
                    }
                    catch (System.Exception ex) {
                        if (this.OnExceptionCall(ex, num)) {
                            num = (num + 1);
                            continue;
                        }
                        else {
                            throw;
                        }
                    }
                    // Leaves the loop once CallMethod has returned without an exception.
                    break;
                }
            }
            finally {
                this.AfterCall("EnvoyerParametrageDossierVersElreNex");
            }
        }
        
        public virtual void EnvoyerParametrageEtalonVersElreNex(int domaineId, System.Guid oneWayProcessId, Lanlavik.Compta.ComptaGenerale.Echanges.MideVo.ElreNex.ElreNexPublicationParam elreNexPublicationParam) {
            this.BeforeCall("EnvoyerParametrageEtalonVersElreNex");
            try {
                System.Int32 num = 0;
                while (true) {
                    try {
                        Lanlavik.ServiceModel.SingleChannelCallParameter p1 = new Lanlavik.ServiceModel.SingleChannelCallParameter(domaineId, typeof(int), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter p2 = new Lanlavik.ServiceModel.SingleChannelCallParameter(oneWayProcessId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter p3 = new Lanlavik.ServiceModel.SingleChannelCallParameter(elreNexPublicationParam, typeof(Lanlavik.Compta.ComptaGenerale.Echanges.MideVo.ElreNex.ElreNexPublicationParam), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // Same as the dossier call except for the method name string.
                        this.CallMethod(typeof(IElreNexOneWayService), "EnvoyerParametrageEtalonVersElreNex", p1, p2, p3);
                    }
                    catch (System.Exception ex) {
                        if (this.OnExceptionCall(ex, num)) {
                            num = (num + 1);
                            continue;
                        }
                        else {
                            throw;
                        }
                    }
                    // Exit after success; the exception path leaves through the bare throw
                    // instead.
                    break;
                }
            }
            finally {
                this.AfterCall("EnvoyerParametrageEtalonVersElreNex");
            }
        }
    }
}
