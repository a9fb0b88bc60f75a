/*
 * Wraps calls for three service contracts (invoice integration, a refresh operation that receives
 * an authentication result, and a streaming exchange of accounting changes) in one shared call
 * pattern. The _Adapter classes forward each call to the InnerInterface held by their base type.
 * The _Proxy classes instead package each argument with its declared type and invoke the operation
 * by contract type and method name through CallMethod. Every operation calls BeforeCall once, then
 * loops, retrying the inner call for as long as OnExceptionCall approves, and calls AfterCall in a
 * finally block. The streaming contract also has an adapter built from an endpoint configuration
 * name and a configuration file, which exposes the plain contract on top of the _ForWCF one.
 */
using System;
using System.Xml.Serialization;
using Lanlavik.ServiceModel.Runtime.Proxies;
using Lanlavik.ServiceModel;
using System.ServiceModel;
using Lanlavik.ServiceModel.Runtime;
using System.ServiceModel.Description;
using System.ServiceModel.Channels;

#pragma warning disable 1591

namespace Lanlavik.Compta.ComptaGenerale.Echanges.MideVo.InvoiceSync.IntegrationFacture {
    /// <summary>
    /// Exposes the IFactureService implementation held in the base stub's InnerInterface under the
    /// IFactureServiceDynamic_ForWCF contract; the class keeps no state of its own and only adds
    /// the call wrapping around the single operation.
    /// </summary>
    public class FactureService_Adapter :  StandardServiceStubBase<Lanlavik.Compta.ComptaGenerale.Echanges.MideVo.InvoiceSync.IntegrationFacture.IFactureService>, IFactureServiceDynamic_ForWCF {
        
        /// <summary>
        /// The first attempt runs with retryNumber 0. If it throws, OnExceptionCall(exception, 0)
        /// decides whether to try again, and a failure on the second attempt is reported with 1,
        /// and so on. Nothing here caps the number of attempts, so the loop ends only on success or
        /// when OnExceptionCall returns false.
        /// </summary>
        public virtual void IntegrerFacture(Lanlavik.Compta.ComptaGenerale.Echanges.MideVo.InvoiceSync.IntegrerFactureRequest dto, Lanlavik.Compta.ComptaGenerale.Echanges.MideVo.TypeCommunication typeCommunication) {
            // BeforeCall sits outside the loop, so it runs once per public call however many
            // attempts follow, and it is paired with the AfterCall in the finally block.
            this.BeforeCall("IntegrerFacture");
            try {
                int retryNumber = 0;
                while (true) {
                    try {
                        base.InnerInterface.IntegrerFacture(dto, typeCommunication);
                        // The return is what leaves the otherwise endless loop; without it a
                        // successful call would be issued again.
                        return;
                    }
                    catch (System.Exception exception) {
                        // When this returns true the caught exception is discarded, so the caller
                        // never sees it, even if the retry that follows also succeeds.
                        if (this.OnExceptionCall(exception, retryNumber)) {
                            retryNumber++;
                            continue;
                        }
                        // A bare throw rethrows the caught exception with its original stack
                        // trace; the finally block still runs AfterCall before it reaches the
                        // caller.
                        throw;
                    }
                }
            }
            finally {
                // Runs both on success and on the final failure, exactly once per public call,
                // because the finally wraps the whole retry loop rather than each attempt.
                this.AfterCall("IntegrerFacture");
            }
        }
    }
    
    /// <summary>
    /// Client-side proxy for IFactureService that does not call a typed interface directly; each
    /// operation becomes a CallMethod invocation identified by the contract type and the operation
    /// name.
    /// </summary>
    public class IFactureService_Proxy :  SingleChannelProxyBase, IFactureService, IServiceBase {
        
        /// <summary>
        /// Hands caller, service provider and client context straight to SingleChannelProxyBase;
        /// nothing is checked here, so null arguments are handled however the base handles them.
        /// </summary>
        public IFactureService_Proxy(SingleChannelCaller caller, ServiceProvider serviceProvider, ClientContextBase clientContext) : 
                base(caller, serviceProvider, clientContext) {
        }
        
        public virtual void IntegrerFacture(Lanlavik.Compta.ComptaGenerale.Echanges.MideVo.InvoiceSync.IntegrerFactureRequest dto, Lanlavik.Compta.ComptaGenerale.Echanges.MideVo.TypeCommunication typeCommunication) {
            // Calls made through base bind non-virtually, so an override of BeforeCall,
            // OnExceptionCall or AfterCall in a class derived from this proxy is not used here,
            // whereas the adapters reach these methods through this.
            base.BeforeCall("IntegrerFacture");
            try {
                int retryNumber = 0;
                while (true) {
                    try {
                        // Each argument is boxed as object together with its declared parameter
                        // type, so the type stays known even when the value is null. The
                        // parameters are built inside the loop, so each retry packages the same
                        // dto and typeCommunication afresh.
                        SingleChannelCallParameter parameter_dto = new SingleChannelCallParameter(((object)(dto)), typeof(Lanlavik.Compta.ComptaGenerale.Echanges.MideVo.InvoiceSync.IntegrerFactureRequest), SingleChannelCallParameterModifier.None);
                        SingleChannelCallParameter parameter_typeCommunication = new SingleChannelCallParameter(((object)(typeCommunication)), typeof(Lanlavik.Compta.ComptaGenerale.Echanges.MideVo.TypeCommunication), SingleChannelCallParameterModifier.None);
                        // The operation is addressed by the interface type plus a string literal,
                        // which the compiler does not check against IFactureService, so renaming
                        // the interface method requires changing this string as well.
                        base.CallMethod(typeof(Lanlavik.Compta.ComptaGenerale.Echanges.MideVo.InvoiceSync.IntegrationFacture.IFactureService), "IntegrerFacture", parameter_dto, parameter_typeCommunication);
                        return;
                    }
                    catch (System.Exception exception) {
                        // Same decision point as in the adapters: true starts another attempt with
                        // the counter one higher, and false lets the exception escape.
                        if (base.OnExceptionCall(exception, retryNumber)) {
                            retryNumber++;
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally {
                // Uses the same literal as BeforeCall, so both hooks receive the same operation
                // name for one public call.
                base.AfterCall("IntegrerFacture");
            }
        }
    }
}

namespace Lanlavik.Compta.ComptaGenerale.Echanges.MideVo.InvoiceSync.WebSocketClients {
    /// <summary>
    /// Same forwarding pattern as FactureService_Adapter, applied to IActualiseurService:
    /// Actualiser is exposed under IActualiseurServiceDynamic_ForWCF and delegated to the wrapped
    /// implementation.
    /// </summary>
    public class ActualiseurService_Adapter :  StandardServiceStubBase<Lanlavik.Compta.ComptaGenerale.Echanges.MideVo.InvoiceSync.WebSocketClients.IActualiseurService>, IActualiseurServiceDynamic_ForWCF {
        
        /// <summary>
        /// Both arguments are forwarded unchanged on every attempt. Neither estDownloadEnable nor
        /// authenticateResult is inspected here, so a null authenticateResult reaches the inner
        /// implementation as is.
        /// </summary>
        public virtual void Actualiser(bool estDownloadEnable, Lanlavik.Progiciel.Data.Domain.AuthenticationResult authenticateResult) {
            this.BeforeCall("Actualiser");
            try {
                int retryNumber = 0;
                while (true) {
                    try {
                        // InnerInterface is read again on each attempt, so a retry goes to
                        // whatever instance the base holds at that moment.
                        base.InnerInterface.Actualiser(estDownloadEnable, authenticateResult);
                        return;
                    }
                    catch (System.Exception exception) {
                        if (this.OnExceptionCall(exception, retryNumber)) {
                            retryNumber++;
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally {
                this.AfterCall("Actualiser");
            }
        }
    }
    
    /// <summary>
    /// Proxy counterpart for IActualiseurService, built the same way as IFactureService_Proxy and
    /// sharing its retry and hook rules.
    /// </summary>
    public class IActualiseurService_Proxy :  SingleChannelProxyBase, IActualiseurService, IServiceBase {
        
        public IActualiseurService_Proxy(SingleChannelCaller caller, ServiceProvider serviceProvider, ClientContextBase clientContext) : 
                base(caller, serviceProvider, clientContext) {
        }
        
        /// <summary>
        /// With estDownloadEnable true, the first parameter wraps a boxed true tagged with
        /// typeof(bool). Both SingleChannelCallParameter objects are recreated on each attempt,
        /// because they are built inside the try.
        /// </summary>
        public virtual void Actualiser(bool estDownloadEnable, Lanlavik.Progiciel.Data.Domain.AuthenticationResult authenticateResult) {
            base.BeforeCall("Actualiser");
            try {
                int retryNumber = 0;
                while (true) {
                    try {
                        SingleChannelCallParameter parameter_estDownloadEnable = new SingleChannelCallParameter(((object)(estDownloadEnable)), typeof(bool), SingleChannelCallParameterModifier.None);
                        SingleChannelCallParameter parameter_authenticateResult = new SingleChannelCallParameter(((object)(authenticateResult)), typeof(Lanlavik.Progiciel.Data.Domain.AuthenticationResult), SingleChannelCallParameterModifier.None);
                        // Actualiser returns nothing, so any object that CallMethod yields is
                        // discarded for this operation.
                        base.CallMethod(typeof(Lanlavik.Compta.ComptaGenerale.Echanges.MideVo.InvoiceSync.WebSocketClients.IActualiseurService), "Actualiser", parameter_estDownloadEnable, parameter_authenticateResult);
                        return;
                    }
                    catch (System.Exception exception) {
                        if (base.OnExceptionCall(exception, retryNumber)) {
                            retryNumber++;
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally {
                base.AfterCall("Actualiser");
            }
        }
    }
}

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesCollaboratif {
    
    
    #region > Proxy Classes in IOD mode <
    #region Contract = IDonneesComptableStreamingService
    
    /// <summary>
    /// Adapter in the opposite direction to DonneesComptableStreamingService_Adapter. It implements
    /// the plain IDonneesComptableStreamingService contract and forwards each call to an
    /// InnerInterface typed as IDonneesComptableStreamingServiceDynamic_ForWCF.
    /// </summary>
    public class DonneesComptableStreamingServiceDynamic_ForWCF_Adapter : ServiceProxyBase<IDonneesComptableStreamingServiceDynamic_ForWCF>, IDonneesComptableStreamingService, IServiceBase{
        /// <summary>
        /// The endpoint configuration name and the WCF configuration file path are only passed on
        /// to ServiceProxyBase; this class keeps no copy of them and does not validate them.
        /// </summary>
        public DonneesComptableStreamingServiceDynamic_ForWCF_Adapter(string endpointConfigurationName, string wcfFileConfig, ClientContextBase context, ServiceProvider serviceProvider) : 
                base(endpointConfigurationName, wcfFileConfig, context, serviceProvider)
        {
        }
        
        // <summary>
        // Obtient la liste des modifications recues de collaboratif
        // </summary>        
        // <param name="modifCollaboratifparametre">Donnée spécifiant l'operation à exécuter ou s'est déroulée la modification</param>
        // <returns>Donnée contenant les modifications reçues sous forme XML</returns>
        public virtual Lanlavik.Compta.External.Collaboratif.ModifCollaboratifStreamResponse ObtenirModifDonneesComptaDepuisCollaboratif(Lanlavik.Compta.External.Collaboratif.ObtenirModifCollaboratifStreamParameters modifCollaboratifparametre) {
            this.BeforeCall("ObtenirModifDonneesComptaDepuisCollaboratif");
            try {
                int retryNumber = 0;
                while (true) {
                    try {
                        // Returning from inside the try leaves the loop with the inner result, and
                        // a null response is passed back to the caller unchanged.
                        return base.InnerInterface.ObtenirModifDonneesComptaDepuisCollaboratif(modifCollaboratifparametre);
                    }
                    catch (System.Exception exception) {
                        if (this.OnExceptionCall(exception, retryNumber)) {
                            retryNumber++;
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally {
                // Runs after the return value has been obtained but before it reaches the caller,
                // and also when the last exception propagates.
                this.AfterCall("ObtenirModifDonneesComptaDepuisCollaboratif");
            }
        }
        
        // <summary>
        // Souscrit les modifications sur collaboratif
        // </summary>        
        // <param name="modifparametre">Donnée spécifiant l'operation à exécuter ou s'est déroulée la modification</param>
        // <returns>Donnée contenant la liste des modifications prises en compte</returns>
        public virtual Lanlavik.Compta.External.Collaboratif.IntegrationModifCollaboratifResponse ReceptionnerDonneesComptaSurCollaboratif(Lanlavik.Compta.External.Collaboratif.ModifCollaboratifStreamParameters modifparametre) {
            this.BeforeCall("ReceptionnerDonneesComptaSurCollaboratif");
            try {
                int retryNumber = 0;
                while (true) {
                    try {
                        // Same retry envelope as the operation above. The two operations share no
                        // counter, so retries of one do not count against the other.
                        return base.InnerInterface.ReceptionnerDonneesComptaSurCollaboratif(modifparametre);
                    }
                    catch (System.Exception exception) {
                        if (this.OnExceptionCall(exception, retryNumber)) {
                            retryNumber++;
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally {
                this.AfterCall("ReceptionnerDonneesComptaSurCollaboratif");
            }
        }
    }
    
    /// <summary>
    /// Server-side stub that exposes an IDonneesComptableStreamingService implementation under the
    /// _ForWCF contract. It mirrors the adapter above, which consumes that same contract and turns
    /// it back into the plain one.
    /// </summary>
    public class DonneesComptableStreamingService_Adapter :  StandardServiceStubBase<Lanlavik.Compta.ComptaGenerale.Echanges.EchangesCollaboratif.IDonneesComptableStreamingService>, IDonneesComptableStreamingServiceDynamic_ForWCF {
        
        // <summary>
        // Obtient la liste des modifications recues de collaboratif
        // </summary>        
        // <param name="modifCollaboratifparametre">Donnée spécifiant l'operation à exécuter ou s'est déroulée la modification</param>
        // <returns>Donnée contenant les modifications reçues sous forme XML</returns>
        public virtual Lanlavik.Compta.External.Collaboratif.ModifCollaboratifStreamResponse ObtenirModifDonneesComptaDepuisCollaboratif(Lanlavik.Compta.External.Collaboratif.ObtenirModifCollaboratifStreamParameters modifCollaboratifparametre) {
            this.BeforeCall("ObtenirModifDonneesComptaDepuisCollaboratif");
            try {
                int retryNumber = 0;
                while (true) {
                    try {
                        // The inner result is returned as is; this stub neither copies nor checks
                        // the response before handing it back.
                        return base.InnerInterface.ObtenirModifDonneesComptaDepuisCollaboratif(modifCollaboratifparametre);
                    }
                    catch (System.Exception exception) {
                        if (this.OnExceptionCall(exception, retryNumber)) {
                            retryNumber++;
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally {
                this.AfterCall("ObtenirModifDonneesComptaDepuisCollaboratif");
            }
        }
        
        // <summary>
        // Souscrit les modifications sur collaboratif
        // </summary>        
        // <param name="modifparametre">Donnée spécifiant l'operation à exécuter ou s'est déroulée la modification</param>
        // <returns>Donnée contenant la liste des modifications prises en compte</returns>
        public virtual Lanlavik.Compta.External.Collaboratif.IntegrationModifCollaboratifResponse ReceptionnerDonneesComptaSurCollaboratif(Lanlavik.Compta.External.Collaboratif.ModifCollaboratifStreamParameters modifparametre) {
            this.BeforeCall("ReceptionnerDonneesComptaSurCollaboratif");
            try {
                int retryNumber = 0;
                while (true) {
                    try {
                        return base.InnerInterface.ReceptionnerDonneesComptaSurCollaboratif(modifparametre);
                    }
                    catch (System.Exception exception) {
                        // A retry passes the same modifparametre instance to the inner
                        // implementation again.
                        if (this.OnExceptionCall(exception, retryNumber)) {
                            retryNumber++;
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally {
                this.AfterCall("ReceptionnerDonneesComptaSurCollaboratif");
            }
        }
    }
    
    /// <summary>
    /// Single-channel proxy for the streaming contract. Unlike the void proxies above, both of its
    /// operations convert the object returned by CallMethod to the expected response type.
    /// </summary>
    public class IDonneesComptableStreamingService_Proxy :  SingleChannelProxyBase, IDonneesComptableStreamingService, IServiceBase {
        
        public IDonneesComptableStreamingService_Proxy(SingleChannelCaller caller, ServiceProvider serviceProvider, ClientContextBase clientContext) : 
                base(caller, serviceProvider, clientContext) {
        }
        
        // <summary>
        // Obtient la liste des modifications recues de collaboratif
        // </summary>        
        // <param name="modifCollaboratifparametre">Donnée spécifiant l'operation à exécuter ou s'est déroulée la modification</param>
        // <returns>Donnée contenant les modifications reçues sous forme XML</returns>
        public virtual Lanlavik.Compta.External.Collaboratif.ModifCollaboratifStreamResponse ObtenirModifDonneesComptaDepuisCollaboratif(Lanlavik.Compta.External.Collaboratif.ObtenirModifCollaboratifStreamParameters modifCollaboratifparametre) {
            base.BeforeCall("ObtenirModifDonneesComptaDepuisCollaboratif");
            try {
                int retryNumber = 0;
                while (true) {
                    try {
                        // The parameter is tagged with ObtenirModifCollaboratifStreamParameters as
                        // its declared type, so a null modifCollaboratifparametre is still sent
                        // with a known type.
                        SingleChannelCallParameter parameter_modifCollaboratifparametre = new SingleChannelCallParameter(((object)(modifCollaboratifparametre)), typeof(Lanlavik.Compta.External.Collaboratif.ObtenirModifCollaboratifStreamParameters), SingleChannelCallParameterModifier.None);
                        // The cast sits inside the try, so if CallMethod returns an object of
                        // another type, the resulting InvalidCastException goes through
                        // OnExceptionCall like any other failure and may trigger a retry. A null
                        // result casts to null without error.
                        return ((Lanlavik.Compta.External.Collaboratif.ModifCollaboratifStreamResponse)(base.CallMethod(typeof(Lanlavik.Compta.ComptaGenerale.Echanges.EchangesCollaboratif.IDonneesComptableStreamingService), "ObtenirModifDonneesComptaDepuisCollaboratif", parameter_modifCollaboratifparametre)));
                    }
                    catch (System.Exception exception) {
                        if (base.OnExceptionCall(exception, retryNumber)) {
                            retryNumber++;
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally {
                base.AfterCall("ObtenirModifDonneesComptaDepuisCollaboratif");
            }
        }
        
        // <summary>
        // Souscrit les modifications sur collaboratif
        // </summary>        
        // <param name="modifparametre">Donnée spécifiant l'operation à exécuter ou s'est déroulée la modification</param>
        // <returns>Donnée contenant la liste des modifications prises en compte</returns>
        public virtual Lanlavik.Compta.External.Collaboratif.IntegrationModifCollaboratifResponse ReceptionnerDonneesComptaSurCollaboratif(Lanlavik.Compta.External.Collaboratif.ModifCollaboratifStreamParameters modifparametre) {
            base.BeforeCall("ReceptionnerDonneesComptaSurCollaboratif");
            try {
                int retryNumber = 0;
                while (true) {
                    try {
                        SingleChannelCallParameter parameter_modifparametre = new SingleChannelCallParameter(((object)(modifparametre)), typeof(Lanlavik.Compta.External.Collaboratif.ModifCollaboratifStreamParameters), SingleChannelCallParameterModifier.None);
                        // Same cast rule as the operation above: a result of the wrong type raises
                        // InvalidCastException inside the retry loop, while a null result is
                        // returned as null.
                        return ((Lanlavik.Compta.External.Collaboratif.IntegrationModifCollaboratifResponse)(base.CallMethod(typeof(Lanlavik.Compta.ComptaGenerale.Echanges.EchangesCollaboratif.IDonneesComptableStreamingService), "ReceptionnerDonneesComptaSurCollaboratif", parameter_modifparametre)));
                    }
                    catch (System.Exception exception) {
                        if (base.OnExceptionCall(exception, retryNumber)) {
                            retryNumber++;
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally {
                // Uses the same literal as the BeforeCall above, so both hooks name
                // ReceptionnerDonneesComptaSurCollaboratif for the whole call, whatever the number
                // of attempts.
                base.AfterCall("ReceptionnerDonneesComptaSurCollaboratif");
            }
        }
    }
    #endregion
    #endregion
}
#pragma warning restore 1591
