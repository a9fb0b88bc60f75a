/*
 * Carries the single Publier operation of IElreNexPublicationCleSsoService, which takes an ecraser
 * flag and returns BusinessResult<bool>. It passes through a client adapter, a server adapter and
 * a CallMethod proxy. Each layer passes the flag through and returns the result it receives
 * unchanged, under the same BeforeCall, retry and AfterCall wrapper.
 */
namespace Lanlavik.Compta.ComptaGenerale.Echanges.MideVo.ElreNex.PublicationParametrage {
    using System;
    using Lanlavik.ServiceModel;
    using Lanlavik.ServiceModel.Runtime.Proxies;

    /// <summary>
    /// Exposes IElreNexPublicationCleSsoService over the WCF interface in InnerInterface. There
    /// is one BeforeCall/AfterCall pair per call, and OnExceptionCall decides the retries.
    /// </summary>
    public class ElreNexPublicationCleSsoServiceDynamic_ForWCF_Adapter : ServiceProxyBase<IElreNexPublicationCleSsoServiceDynamic_ForWCF>, IElreNexPublicationCleSsoService {
        
        public ElreNexPublicationCleSsoServiceDynamic_ForWCF_Adapter(string endpointConfigurationName, string wcfFileConfig, ClientContextBase context, ServiceProvider serviceProvider) : 
                base(endpointConfigurationName, wcfFileConfig, context, serviceProvider) {
        }
        
        /// <summary>
        /// The ecraser flag is forwarded unchanged, and the same value is used on every attempt.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<bool> Publier(bool ecraser) {
            this.BeforeCall("Publier");
            try {
                // num starts at 0 and rises by one for each failure that OnExceptionCall chooses
                // to retry.
                System.Int32 num = 0;
                while (true) {
                    try {
                        return  base.InnerInterface.Publier(ecraser);
                    }
                    catch (System.Exception ex) {
                        if (this.OnExceptionCall(ex, num)) {
                            num = (num + 1);
                            continue;
                        }
                        else {
                            // Rethrows once OnExceptionCall declines another attempt.
                            throw;
                        }
                    }
                    break;
                }
            }
            finally {
                // Runs once per call, after the return or after the final rethrow.
                this.AfterCall("Publier");
            }
        }
    }
    
    /// <summary>
    /// The reverse direction: implements the WCF interface and forwards each call to
    /// IElreNexPublicationCleSsoService, with the same wrapper.
    /// </summary>
    public class ElreNexPublicationCleSsoService_Adapter : StandardServiceStubBase<IElreNexPublicationCleSsoService>, IElreNexPublicationCleSsoServiceDynamic_ForWCF {
        
        /// <summary>
        /// Forwards to the IElreNexPublicationCleSsoService in InnerInterface and returns its
        /// result as is.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<bool> Publier(bool ecraser) {
            this.BeforeCall("Publier");
            try {
                System.Int32 num = 0;
                while (true) {
                    try {
                        return  base.InnerInterface.Publier(ecraser);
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
                this.AfterCall("Publier");
            }
        }
    }
    
    /// <summary>
    /// Calls Publier by name through CallMethod rather than through a typed interface.
    /// </summary>
    public class IElreNexPublicationCleSsoService_Proxy : SingleChannelProxyBase, IElreNexPublicationCleSsoService {
        
        public IElreNexPublicationCleSsoService_Proxy(SingleChannelCaller caller, ServiceProvider serviceProvider, ClientContextBase clientContext) : 
                base(caller, serviceProvider, clientContext) {
        }
        
        public virtual Lanlavik.Data.BusinessResult<bool> Publier(bool ecraser) {
            this.BeforeCall("Publier");
            try {
                System.Int32 num = 0;
                while (true) {
                    try {
                        // The flag is wrapped with typeof(bool) and the None modifier, and is
                        // rebuilt on each attempt.
                        Lanlavik.ServiceModel.SingleChannelCallParameter p1 = new Lanlavik.ServiceModel.SingleChannelCallParameter(ecraser, typeof(bool), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // "Publier" must match the interface method name. The cast to
                        // BusinessResult<bool> is inside the try, so a type mismatch is offered to
                        // OnExceptionCall like any other exception.
                        return  ((Lanlavik.Data.BusinessResult<bool>)(this.CallMethod(typeof(IElreNexPublicationCleSsoService), "Publier", p1)));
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
                this.AfterCall("Publier");
            }
        }
    }
}
