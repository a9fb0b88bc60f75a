/*
 * Client adapter that forwards the streaming update-reception call to the inner WCF interface from
 * its proxy base, retrying failed attempts. The base class decides after each failure whether to
 * retry, and the before/after hooks wrap the whole call, not each attempt.
 */
namespace Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur
{
    using System;
    using System.Security.Claims;
    using System.ServiceModel;
    using System.IdentityModel.Tokens;
    using System.Xml.Serialization;
    using Lanlavik.ServiceModel.Framework;
    using Lanlavik.ServiceModel;
    using Lanlavik.ServiceModel.Runtime.Proxies;
    
    
    public class TransfPSMiseAJourStreamingServiceV1Dynamic_ForWCF_Adapter : Lanlavik.ServiceModel.Runtime.Proxies.ServiceProxyBase<ITransfPSMiseAJourStreamingServiceV1Dynamic_ForWCF>, ITransfPSMiseAJourStreamingServiceV1, Lanlavik.ServiceModel.IServiceBase
    {
        
        public TransfPSMiseAJourStreamingServiceV1Dynamic_ForWCF_Adapter(string endpointConfigurationName, string wcfFileConfig, Lanlavik.ServiceModel.ClientContextBase context, Lanlavik.ServiceModel.ServiceProvider serviceProvider) : 
                base(endpointConfigurationName, wcfFileConfig, context, serviceProvider)
        {
        }
        
        public virtual RetourReceptionMiseAJourStreamV1 ReceptionMiseAJour(ParametresReceptionMiseAJourStreamV1 paramReceptMiseAJour)
        {
            this.BeforeCall("ReceptionMiseAJour");
            int retryCount = 0;
            RetourReceptionMiseAJourStreamV1 result;
            try
            {
                // Only a successful inner call leaves this loop, via break, so result is always
                // assigned before the return.
                while(true)
                {
                    try
                    {
                        result = this.InnerInterface.ReceptionMiseAJour(paramReceptMiseAJour);
                        break;
                    }
                    catch (System.Exception ex)
                    {
                        // OnExceptionCall gets the exception and the retries made so far, starting
                        // at 0. Returning true repeats the call, so a second failure passes 1.
                        if (this.OnExceptionCall(ex, retryCount))
                        {
                            retryCount = retryCount + 1;
                        }
                        else
                        {
                            // Rethrows the original exception, keeping its stack trace, once no
                            // further retry is allowed.
                            throw;
                        }
                    }
                }
            }
            finally
            {
                // Runs once per call, whether it succeeded or threw, pairing with BeforeCall.
                this.AfterCall("ReceptionMiseAJour");
            }
            return result;
        }
    }
}
