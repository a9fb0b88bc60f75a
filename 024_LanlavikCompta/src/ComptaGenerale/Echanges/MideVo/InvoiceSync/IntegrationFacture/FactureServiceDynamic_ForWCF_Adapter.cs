/*
 * Forwards the void IntegrerFacture operation from IFactureService to InnerInterface on a base
 * typed on IFactureServiceDynamic_ForWCF. The call is wrapped in BeforeCall and AfterCall, with a
 * retry loop that OnExceptionCall controls.
 */
namespace Lanlavik.Compta.ComptaGenerale.Echanges.MideVo.InvoiceSync.IntegrationFacture {
    
    
    /// <summary>
    /// Classe FactureServiceDynamic_ForWCF_Proxy
    /// </summary>
    public class FactureServiceDynamic_ForWCF_Adapter : Lanlavik.ServiceModel.Runtime.Proxies.ServiceProxyBase<Lanlavik.Compta.ComptaGenerale.Echanges.MideVo.InvoiceSync.IntegrationFacture.IFactureServiceDynamic_ForWCF>, Lanlavik.Compta.ComptaGenerale.Echanges.MideVo.InvoiceSync.IntegrationFacture.IFactureService {
        
        public FactureServiceDynamic_ForWCF_Adapter(string endpointConfigurationName, string wcfFileConfig, Lanlavik.ServiceModel.ClientContextBase context, Lanlavik.ServiceModel.ServiceProvider serviceProvider) : 
                base(endpointConfigurationName, wcfFileConfig, context, serviceProvider) {
        }
        
        /// <summary>
        /// There is no result, so success means only that the inner call returned without throwing.
        /// </summary>
        public virtual void IntegrerFacture(Lanlavik.Compta.ComptaGenerale.Echanges.MideVo.InvoiceSync.IntegrerFactureRequest dto, Lanlavik.Compta.ComptaGenerale.Echanges.MideVo.TypeCommunication typeCommunication) {
            this.BeforeCall("IntegrerFacture");
            try {
                int compteur = 0;
                for (;;) {
                    try {
                        this.InnerInterface.IntegrerFacture(dto, typeCommunication);
                        // This return is what leaves the endless loop after a successful call;
                        // without it the call would run again.
                        return;
                    }
                    catch (System.Exception exception) {
                        // On a retry the same dto and typeCommunication are sent again.
                        if (this.OnExceptionCall(exception, compteur)) {
                            compteur = (compteur + 1);
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally {
                this.AfterCall("IntegrerFacture");
            }
        }
    }
}
