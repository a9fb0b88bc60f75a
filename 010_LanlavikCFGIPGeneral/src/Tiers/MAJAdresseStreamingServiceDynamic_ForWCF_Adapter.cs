/*
 * Exposes IMAJAdresseStreamingService and forwards its one call directly to the
 * IMAJAdresseStreamingServiceDynamic_ForWCF instance that ServiceProxyBase provides as
 * InnerInterface. Arguments pass through typed, without SingleChannelCallParameter wrapping. The
 * call is still bracketed by BeforeCall and AfterCall and retried for as long as OnExceptionCall
 * returns true.
 */
using Lanlavik.ServiceModel;
using Lanlavik.ServiceModel.Runtime;
using Lanlavik.ServiceModel.Runtime.Proxies;
using Lanlavik.ServiceModel.Streaming;
using System;

namespace Lanlavik.CFGIP.General.Tiers
{
	public class MAJAdresseStreamingServiceDynamic_ForWCF_Adapter: ServiceProxyBase<IMAJAdresseStreamingServiceDynamic_ForWCF>, IMAJAdresseStreamingService
	{		
		/// <summary>
		/// The endpoint configuration name, the configuration file, the context and the provider
		/// all go to the base class unchanged.
		/// </summary>
		public MAJAdresseStreamingServiceDynamic_ForWCF_Adapter(String endpointConfigurationName, String wcfFileConfig, ClientContextBase context, ServiceProvider serviceProvider): base(endpointConfigurationName, wcfFileConfig, context, serviceProvider)
		{	
		}
		public virtual ResponseBase MettreAJourAdressesParFichierStreaming(MajAdresseTiersStreamParameters streamFichier)
		{
			Int32 __retryingCall;
			
			this.BeforeCall("MettreAJourAdressesParFichierStreaming");
			try
			{
				__retryingCall = 0;
				while (true)
				{
					try
					{
						// Returns the inner interface's ResponseBase without changing it.
						return base.InnerInterface.MettreAJourAdressesParFichierStreaming(streamFichier);
					}
					catch (Exception __exception)
					{
						if (OnExceptionCall(__exception, __retryingCall))
						{
							__retryingCall++;
							continue;
						}
						else
						{
							throw;
						}
					}
				}
			}
			finally
			{
				this.AfterCall("MettreAJourAdressesParFichierStreaming");
			}
		}
	}
}
