/*
 * Exposes IEcritureStreamingService by forwarding each call unchanged to the InnerInterface that
 * ServiceProxyBase holds for IEcritureStreamingServiceDynamic_ForWCF. The three methods share one
 * pattern: BeforeCall with the method name, a loop that returns the inner result or asks
 * OnExceptionCall whether to try again, and AfterCall in a finally block.
 */
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures
{
	public  class EcritureStreamingServiceDynamic_ForWCF_Adapter : Lanlavik.ServiceModel.Runtime.Proxies.ServiceProxyBase<IEcritureStreamingServiceDynamic_ForWCF>, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.IEcritureStreamingService, Lanlavik.ServiceModel.IServiceBase
	{
		
		/// <summary>
		/// The four arguments go straight to ServiceProxyBase, and the class keeps no state of its
		/// own.
		/// </summary>
		public  EcritureStreamingServiceDynamic_ForWCF_Adapter(string endpointConfigurationName, string wcfFileConfig, Lanlavik.ServiceModel.ClientContextBase context, Lanlavik.ServiceModel.ServiceProvider serviceProvider) : 
				base(endpointConfigurationName, wcfFileConfig, context, serviceProvider)
		{
		}
		
		public virtual RetourSauverEcriture AjouterEcriture(Lanlavik.ServiceModel.Streaming.StreamParameters streamAjoutEcriture)
		{
			// BeforeCall sits outside the try, so if it throws, AfterCall is not run.
			this.BeforeCall("AjouterEcriture");
			try
			{
				// Attempt counter handed to OnExceptionCall: 0 for the first failure, 1 for the
				// second, and so on.
				int _i = (int)0;
				while (true)
				{
					try
					{
						return  this.InnerInterface.AjouterEcriture(streamAjoutEcriture);
					}
					catch (System.Exception _ex)
					{
						if (this.OnExceptionCall(_ex, _i))
						{
							_i++;
						}
						else
						{
							// A bare throw rethrows the caught exception with its stack trace;
							// otherwise the loop ends on a successful return.
							throw;
						}
					}
				}
			}
			finally
			{
				this.AfterCall("AjouterEcriture");
			}
		}
		
		public virtual RetourSauverEcriture AjouterListeEcriture(Lanlavik.ServiceModel.Streaming.StreamParameters streamAjoutEcriture)
		{
			this.BeforeCall("AjouterListeEcriture");
			try
			{
				int _j = (int)0;
				while (true)
				{
					try
					{
						return  this.InnerInterface.AjouterListeEcriture(streamAjoutEcriture);
					}
					catch (System.Exception _ex)
					{
						if (this.OnExceptionCall(_ex, _j))
						{
							_j++;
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
				this.AfterCall("AjouterListeEcriture");
			}
		}
		
		public virtual RetourSauverEcriture ModifierEcriture(Lanlavik.ServiceModel.Streaming.StreamParameters streamModifierEcriture)
		{
			this.BeforeCall("ModifierEcriture");
			try
			{
				int _k = (int)0;
				while (true)
				{
					try
					{
						return  this.InnerInterface.ModifierEcriture(streamModifierEcriture);
					}
					catch (System.Exception _ex)
					{
						if (this.OnExceptionCall(_ex, _k))
						{
							_k++;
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
				this.AfterCall("ModifierEcriture");
			}
		}
	}
}
