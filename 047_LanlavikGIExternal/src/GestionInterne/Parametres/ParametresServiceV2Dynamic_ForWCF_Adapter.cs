/*
 * Exposes IParametresServiceV2 on top of a WCF inner interface that ServiceProxyBase supplies,
 * forwarding the single notification-parameters read to it. The call is bracketed by BeforeCall
 * and AfterCall and retried in a loop for as long as OnExceptionCall approves.
 */
using System;
using Lanlavik.ServiceModel;
using Lanlavik.ServiceModel.Framework;
using Lanlavik.ServiceModel.Runtime;
using Lanlavik.ServiceModel.Runtime.Proxies;
using System.ServiceModel;
using Lanlavik.Data;
using Lanlavik.Progiciel.ServiceModel;

namespace Lanlavik.GI.External.GestionInterne.Parametres
{
    public class ParametresServiceV2Dynamic_ForWCF_Adapter  : ServiceProxyBase  < IParametresServiceV2Dynamic_ForWCF >
    , IParametresServiceV2 
    {

        
        public ParametresServiceV2Dynamic_ForWCF_Adapter(string endpointConfigurationName, string wcfFileConfig, ClientContextBase context, ServiceProvider serviceProvider) : 
                base(endpointConfigurationName, wcfFileConfig, context, serviceProvider)
        {
        }


	    public virtual Lanlavik.Data.SimpleBusinessResultV2<ParametresNotificationV2> LireParametresNotifications(Lanlavik.Progiciel.ServiceModel.ExternalContextV1 context)
        { 
            BeforeCall("LireParametresNotifications");
            // Attempt counter passed to OnExceptionCall; it starts at 0 and grows only when a
            // failure is approved for retry.
            int i = 0 ;
            try
            {
                while (true)
                  try
                  {
                      return (this.InnerInterface.LireParametresNotifications(context));
                  }
                  catch (Exception ex)
                  {
                      // True means retry with the counter incremented; false rethrows the original
                      // exception with its stack intact.
                      if (OnExceptionCall(ex, i))
                          i++;
                      else
                          throw;
                  }
            }
            finally
            {
                // Runs once per call whatever the outcome, after a success, a rethrow or any
                // number of retries.
                AfterCall("LireParametresNotifications");
            }

        }


    }
}
