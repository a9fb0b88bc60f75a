/*
 * Adapts IActualiseurService to a proxied inner interface supplied by ServiceProxyBase, forwarding
 * Actualiser with a retry loop decided by the base class's exception hook.
 */
using System;
using System.ServiceModel;
using Lanlavik.ServiceModel;
using Lanlavik.ServiceModel.Runtime.Proxies;
using Lanlavik.Compta.ComptaGenerale.Echanges.MideVo.InvoiceSync.WebSocketClients;


namespace Lanlavik.Compta.ComptaGenerale.Echanges.MideVo.InvoiceSync.WebSocketClients {
    public class ActualiseurServiceDynamic_ForWCF_Adapter : ServiceProxyBase<IActualiseurServiceDynamic_ForWCF>,IActualiseurService {
        
        public ActualiseurServiceDynamic_ForWCF_Adapter(string endpointConfigurationName, string wcfFileConfig, ClientContextBase context, ServiceProvider serviceProvider) : 
     base(endpointConfigurationName, wcfFileConfig, context, serviceProvider) {
        }
        
        public virtual void Actualiser(bool estDownloadEnable, Lanlavik.Progiciel.Data.Domain.AuthenticationResult authenticateResult) {
            base.BeforeCall("Actualiser");
            try {
                // Counts failed attempts and is passed to OnExceptionCall, so the first failure is
                // reported as 0.
                int __i__ = 0;
                while(true) {
                    try {
                        base.InnerInterface.Actualiser(estDownloadEnable, authenticateResult);
                        return ;
                    }
                    catch(System.Exception __ex__) {
                        // When the hook returns true, the call is repeated with the counter raised
                        // by one; when it returns false, the original exception is rethrown with
                        // its stack intact.
                        if (base.OnExceptionCall(__ex__, __i__)) {
                            __i__++;
                        }
                        else {
                            throw ;
                        }
                    }
                }
            }
            finally {
                // Runs once per Actualiser call, not once per attempt, whether the call succeeds
                // or throws.
                base.AfterCall("Actualiser");
            }
        }
    }
}
