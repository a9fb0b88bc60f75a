/*
 * Implements IMAJAdresseStreamingServiceDynamic_ForWCF by forwarding to an
 * IMAJAdresseStreamingService held by StandardServiceStubBase, so it maps the interface in the
 * reverse direction from the _ForWCF_Adapter proxy. It declares no constructor, so the default one
 * is used.
 */
using Lanlavik.ServiceModel;
using Lanlavik.ServiceModel.Runtime;
using Lanlavik.ServiceModel.Runtime.Proxies;
using Lanlavik.ServiceModel.Streaming;
using System;

namespace Lanlavik.CFGIP.General.Tiers
{
	public class MAJAdresseStreamingService_Adapter : StandardServiceStubBase<IMAJAdresseStreamingService>, IMAJAdresseStreamingServiceDynamic_ForWCF
	{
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
						// Retries hand the same streamFichier to the inner service again.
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
