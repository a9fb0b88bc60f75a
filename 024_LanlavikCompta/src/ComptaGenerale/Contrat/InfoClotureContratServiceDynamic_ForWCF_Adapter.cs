/*
 * Implements IInfoClotureContratService on the client side by forwarding to the
 * IInfoClotureContratServiceDynamic_ForWCF contract held by ServiceProxyBase, inside the
 * BeforeCall/AfterCall hooks and the OnExceptionCall retry loop.
 */
namespace Lanlavik.Compta.ComptaGenerale.Contrat {
    using System;
    using Lanlavik.ServiceModel;
    using Lanlavik.Data;
    using Lanlavik.Compta.ComptaGenerale.Common.Visa;

    ///<summary>
    ///This class is used as an adapter for WCF capabilities.
    ///</summary>
    public class InfoClotureContratServiceDynamic_ForWCF_Adapter : Lanlavik.ServiceModel.Runtime.Proxies.ServiceProxyBase<Lanlavik.Compta.ComptaGenerale.Contrat.IInfoClotureContratServiceDynamic_ForWCF>, Lanlavik.Compta.ComptaGenerale.Contrat.IInfoClotureContratService, Lanlavik.ServiceModel.IServiceBase {

        /// <summary>
        /// Only passes the endpoint configuration name, config file path, context and provider on
        /// to the base; InnerInterface, used below, is a base member.
        /// </summary>
        public InfoClotureContratServiceDynamic_ForWCF_Adapter(string endpointConfigurationName, string wcfFileConfig, Lanlavik.ServiceModel.ClientContextBase context, Lanlavik.ServiceModel.ServiceProvider serviceProvider) : 
                base(endpointConfigurationName, wcfFileConfig, context, serviceProvider) {
        }

        public virtual void EnregistrerInfoClotureContrat(Lanlavik.Compta.ComptaGenerale.Contrat.InfoClotureContrat infoClotureContrat, out Lanlavik.Data.BusinessResult businessResult) {
            this.BeforeCall("EnregistrerInfoClotureContrat");
            try {
                int i = 0;
                for (; (true == true); ) {
                    try {
                        // businessResult is passed straight through as the inner call's out
                        // argument, so no placeholder or read-back is needed; an exception from
                        // the inner call returns to the loop for OnExceptionCall to judge, with i
                        // counting failures from 0.
                        this.InnerInterface.EnregistrerInfoClotureContrat(infoClotureContrat, out businessResult);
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
                this.AfterCall("EnregistrerInfoClotureContrat");
            }
        }
    }
}
