/*
 * Client-side proxy for IIntegrationParametresDevStreamingService that turns each interface call
 * into a CallMethod request naming the interface type and method, with any arguments wrapped as
 * SingleChannelCallParameter values. Each method brackets its work with BeforeCall and AfterCall,
 * and loops on failure while OnExceptionCall, given the exception and the count of earlier
 * retries, returns true.
 */
using System;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.Parametrages
{
	public class IIntegrationParametresDevStreamingService_Proxy : global::Lanlavik.ServiceModel.Runtime.Proxies.SingleChannelProxyBase, IIntegrationParametresDevStreamingService, global::Lanlavik.ServiceModel.IServiceBase
	{
		#region constructeurs
		public IIntegrationParametresDevStreamingService_Proxy(global::Lanlavik.ServiceModel.SingleChannelCaller caller, global::Lanlavik.ServiceModel.ServiceProvider serviceProvider, global::Lanlavik.ServiceModel.ClientContextBase clientContext)
			: base(caller, serviceProvider, clientContext)
		{
		}
		#endregion constructeurs
		#region méthodes
		public virtual global::Lanlavik.ServiceModel.Streaming.ResponseBase Integrer(ParametresEnvoiFichierStream paramIn)
		{
		    // BeforeCall sits outside the try, so if it throws, AfterCall is not run for this
		    // call.
		    BeforeCall("Integrer");

			int cntRetries = 0;
			try
			{
				while(true)
				{
					try {
                        var param0 = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(paramIn, typeof(ParametresEnvoiFichierStream), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                        // The cast is inside the try, so a result of another type fails like a
                        // transport error and goes through OnExceptionCall.
                        return (global::Lanlavik.ServiceModel.Streaming.ResponseBase)CallMethod(typeof(IIntegrationParametresDevStreamingService), "Integrer", new global::Lanlavik.ServiceModel.SingleChannelCallParameter[]{ param0 });
					}
					catch(global::System.Exception ex)
					{
					    // cntRetries is 0 on the first failure; if OnExceptionCall returns true it
					    // becomes 1 and the parameter is rebuilt for the next attempt. The loop
					    // has no bound of its own.
					    if (OnExceptionCall(ex, cntRetries))
					    {
					        cntRetries++;
					        continue;
					    }
						throw;
					}
				}
			}
			finally
			{
                AfterCall("Integrer");
			}
		}
		public virtual global::Lanlavik.ServiceModel.Streaming.ResponseBase AppelBidon()
		{
		    BeforeCall("AppelBidon");

			int cntRetries = 0;
			try
			{
				while(true)
				{
					try {
                        // An empty parameter array, not null, is sent because the method takes no
                        // arguments.
                        return (global::Lanlavik.ServiceModel.Streaming.ResponseBase)CallMethod(typeof(IIntegrationParametresDevStreamingService), "AppelBidon", new global::Lanlavik.ServiceModel.SingleChannelCallParameter[]{});
					}
					catch(global::System.Exception ex)
					{
					    if (OnExceptionCall(ex, cntRetries))
					    {
					        cntRetries++;
					        continue;
					    }
						throw;
					}
				}
			}
			finally
			{
                AfterCall("AppelBidon");
			}
		}
		#endregion méthodes
	}
}
