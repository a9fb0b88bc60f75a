/*
 * Sends the single MettreAJourAdressesParFichierStreaming call of IMAJAdresseStreamingService
 * through a single channel, wrapping MajAdresseTiersStreamParameters with its declared type and
 * casting the untyped reply to ResponseBase. It uses the same BeforeCall, retry-on-OnExceptionCall
 * and AfterCall-in-finally sequence as the other single-channel proxies.
 */
using Lanlavik.ServiceModel;
using Lanlavik.ServiceModel.Runtime;
using Lanlavik.ServiceModel.Runtime.Proxies;
using Lanlavik.ServiceModel.Streaming;
using System;

namespace Lanlavik.CFGIP.General.Tiers
{
	public class IMAJAdresseStreamingService_Proxy : SingleChannelProxyBase, IMAJAdresseStreamingService
	{
		public IMAJAdresseStreamingService_Proxy(SingleChannelCaller caller, ServiceProvider serviceProvider, ClientContextBase clientContext) : base(caller, serviceProvider, clientContext)
		{
		}
		public virtual ResponseBase MettreAJourAdressesParFichierStreaming(MajAdresseTiersStreamParameters streamFichier)
		{
			Int32 __retryingCall;
			SingleChannelCallParameter compileTimeVarstreamFichier_3;

			this.BeforeCall("MettreAJourAdressesParFichierStreaming");
			try
			{
				__retryingCall = 0;
				while (true)
				{
					try
					{
						// Each retry wraps the same streamFichier object again; no new parameters
						// object is made.
						compileTimeVarstreamFichier_3 = new SingleChannelCallParameter(streamFichier, typeof(MajAdresseTiersStreamParameters), SingleChannelCallParameterModifier.None);

						return (ResponseBase)this.CallMethod(typeof(IMAJAdresseStreamingService), "MettreAJourAdressesParFichierStreaming", compileTimeVarstreamFichier_3);
					}
					catch(Exception __exception)
					{
						// A true result sends the call again with the counter raised by one, and a
						// false result rethrows.
						if (this.OnExceptionCall(__exception, __retryingCall))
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
