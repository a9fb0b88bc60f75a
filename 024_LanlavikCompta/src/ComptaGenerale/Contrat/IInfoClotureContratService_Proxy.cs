/*
 * Client proxy for IInfoClotureContratService with a single void operation. The input and the
 * BusinessResult Out slot are wrapped as SingleChannelCallParameter objects and sent through
 * CallMethod, and the out value is read back afterwards, all inside a BeforeCall/AfterCall
 * bracket. Retries are governed by OnExceptionCall, using a count of earlier failed attempts.
 */
namespace Lanlavik.Compta.ComptaGenerale.Contrat {
    using System;
    using System.ServiceModel;
    using System.CodeDom.Compiler;
    using Lanlavik.ServiceModel;
    using System.Security.Principal;
    using System.Security.AccessControl;
    using Lanlavik.Data;
    using Lanlavik.Compta.ComptaGenerale.Common.Visa;

    public class IInfoClotureContratService_Proxy : Lanlavik.ServiceModel.Runtime.Proxies.SingleChannelProxyBase, IInfoClotureContratService, Lanlavik.ServiceModel.IServiceBase {

        public IInfoClotureContratService_Proxy(Lanlavik.ServiceModel.SingleChannelCaller caller, Lanlavik.ServiceModel.ServiceProvider serviceProvider, Lanlavik.ServiceModel.ClientContextBase clientContext) : 
                base(caller, serviceProvider, clientContext) {
        }

        /// <summary>
        /// The method is void, so the result of CallMethod is discarded; only businessResult comes
        /// back, read from p1.
        /// </summary>
        public virtual void EnregistrerInfoClotureContrat(Lanlavik.Compta.ComptaGenerale.Contrat.InfoClotureContrat infoClotureContrat, out Lanlavik.Data.BusinessResult businessResult) {
            this.BeforeCall("EnregistrerInfoClotureContrat");
            try {
                int i = 0;
                for (; (true == true); ) {
                    try {
                        // Assigned before p1 reads it, as definite assignment requires; null is
                        // only the placeholder for the Out slot.
                        businessResult = null;
                        Lanlavik.ServiceModel.SingleChannelCallParameter p0 = new Lanlavik.ServiceModel.SingleChannelCallParameter(infoClotureContrat, typeof(Lanlavik.Compta.ComptaGenerale.Contrat.InfoClotureContrat), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter p1 = new Lanlavik.ServiceModel.SingleChannelCallParameter(businessResult, typeof(Lanlavik.Data.BusinessResult), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.Out);
                        base.CallMethod(typeof(IInfoClotureContratService), "EnregistrerInfoClotureContrat", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                                    p0,
                                    p1});
                        // If this cast throws, the exception stays inside the try and reaches
                        // OnExceptionCall with the current attempt count.
                        businessResult = ((Lanlavik.Data.BusinessResult)(p1.Value));
                        return;
                    }
                    catch (System.Exception e) {
                        if ((this.OnExceptionCall(e, i) == true)) {
                            i = (i + 1);
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                // Runs once per call, after success or after the final rethrow.
                this.AfterCall("EnregistrerInfoClotureContrat");
            }
        }
    }
}
