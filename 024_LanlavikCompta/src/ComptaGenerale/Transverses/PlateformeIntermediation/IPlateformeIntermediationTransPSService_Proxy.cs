/*
 * Client proxy for IPlateformeIntermediationTransPSService with one operation,
 * ObtenirAccesExterneChiffre. That operation is sent through SingleChannelProxyBase.CallMethod
 * under the same BeforeCall, retry loop and AfterCall scheme as
 * IPlateformeIntermediationService_Proxy.
 */
namespace Lanlavik.Compta.ComptaGenerale.Transverses.PlateformeIntermediation
{
    using System;
    using System.Web.Services;
    using System.ServiceModel;
    using System.ServiceModel.Description;
    using System.ServiceModel.Configuration;
    using Lanlavik.ServiceModel.Runtime;
    using Lanlavik.ServiceModel.Runtime.Proxies;
    using Lanlavik.ServiceModel.Framework;
    
    
    
    public partial class IPlateformeIntermediationTransPSService_Proxy : SingleChannelProxyBase, IPlateformeIntermediationTransPSService
    {
        
        /// <summary>
        /// Passes its three collaborators straight to the base class and keeps no fields.
        /// </summary>
        public IPlateformeIntermediationTransPSService_Proxy(Lanlavik.ServiceModel.SingleChannelCaller caller, Lanlavik.ServiceModel.ServiceProvider serviceProvider, Lanlavik.ServiceModel.ClientContextBase clientContext) : 
                base(caller, serviceProvider, clientContext)
        {
        }
        
        /// <summary>
        /// BeforeCall and AfterCall bracket all attempts; between them, each failure goes to
        /// OnExceptionCall with the retry count so far, and a false answer rethrows.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Echanges.Plateforme.AccesExterne> ObtenirAccesExterneChiffre()
        {
            this.BeforeCall("ObtenirAccesExterneChiffre");
            int tryCount = 0;
            try {
                while (true) {
                    try {
                        // The call names IPlateformeIntermediationTransPSService, not
                        // IPlateformeIntermediationService, so it reaches this contract's
                        // operation even though the operation name matches one on the other proxy.
                        return ((Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Echanges.Plateforme.AccesExterne>)(this.CallMethod(typeof(IPlateformeIntermediationTransPSService), "ObtenirAccesExterneChiffre")));
                    }
                    catch (System.Exception exception) {
                        if (this.OnExceptionCall(exception, tryCount)) {
                            tryCount = (tryCount + 1);
                            continue;
                        }
                        else {
                            throw ;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("ObtenirAccesExterneChiffre");
            }
        }
    }
}
