/*
 * Implements IEcritureStreamingService without a typed inner object. Each method packs its stream
 * argument into a SingleChannelCallParameter, calls the base CallMethod with the interface type
 * and the method name as a string, and casts the returned object to RetourSauverEcriture. The
 * SingleChannelCaller, ServiceProvider and client context given to the constructor are all passed
 * to SingleChannelProxyBase. Around each call run BeforeCall, a retry loop driven by
 * OnExceptionCall, and AfterCall in a finally block.
 */
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures
{
	public  class IEcritureStreamingService_Proxy : Lanlavik.ServiceModel.Runtime.Proxies.SingleChannelProxyBase, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.IEcritureStreamingService, Lanlavik.ServiceModel.IServiceBase
	{
		
		public  IEcritureStreamingService_Proxy(Lanlavik.ServiceModel.SingleChannelCaller caller, Lanlavik.ServiceModel.ServiceProvider serviceProvider, Lanlavik.ServiceModel.ClientContextBase clientContext) : 
				base(caller, serviceProvider, clientContext)
		{
		}
		
		public virtual RetourSauverEcriture AjouterEcriture(Lanlavik.ServiceModel.Streaming.StreamParameters streamAjoutEcriture)
		{
			base.BeforeCall("AjouterEcriture");
			try
			{
				int _i = (int)0;
				while (true)
				{
					try
					{
						// The wrapper is rebuilt on every attempt but always holds the same
						// argument, declared as StreamParameters with no modifier.
						Lanlavik.ServiceModel.SingleChannelCallParameter  streamAjoutEcriture_param0 = new Lanlavik.ServiceModel.SingleChannelCallParameter(((object)(streamAjoutEcriture)), typeof(Lanlavik.ServiceModel.Streaming.StreamParameters), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
						// The string literal matches the method's own name. The cast sits inside
						// the try, so a result of another type raises InvalidCastException, which
						// also goes through OnExceptionCall.
						return (RetourSauverEcriture)base.CallMethod(typeof(IEcritureStreamingService), "AjouterEcriture", streamAjoutEcriture_param0);
					}
					catch (System.Exception _ex)
					{
						if (this.OnExceptionCall(_ex, _i))
						{
							_i++;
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
				base.AfterCall("AjouterEcriture");
			}
		}
		
		public virtual RetourSauverEcriture AjouterListeEcriture(Lanlavik.ServiceModel.Streaming.StreamParameters streamAjoutEcriture)
		{
			base.BeforeCall("AjouterListeEcriture");
			try
			{
				int _j = (int)0;
				while (true)
				{
					try
					{
						// Packing is the same as in AjouterEcriture; only the method name passed
						// to CallMethod differs.
						Lanlavik.ServiceModel.SingleChannelCallParameter  streamAjoutEcriture_param0 = new Lanlavik.ServiceModel.SingleChannelCallParameter(((object)(streamAjoutEcriture)), typeof(Lanlavik.ServiceModel.Streaming.StreamParameters), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
						return (RetourSauverEcriture)base.CallMethod(typeof(IEcritureStreamingService), "AjouterListeEcriture", streamAjoutEcriture_param0);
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
				base.AfterCall("AjouterListeEcriture");
			}
		}
		
		public virtual RetourSauverEcriture ModifierEcriture(Lanlavik.ServiceModel.Streaming.StreamParameters streamModifierEcriture)
		{
			base.BeforeCall("ModifierEcriture");
			try
			{
				int _k = (int)0;
				while (true)
				{
					try
					{
						Lanlavik.ServiceModel.SingleChannelCallParameter  streamModifierEcriture_param0 = new Lanlavik.ServiceModel.SingleChannelCallParameter(((object)(streamModifierEcriture)), typeof(Lanlavik.ServiceModel.Streaming.StreamParameters), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
						return (RetourSauverEcriture)base.CallMethod(typeof(IEcritureStreamingService), "ModifierEcriture", streamModifierEcriture_param0);
					}
					catch (System.Exception _ex)
					{
						// Counter _k starts at 0, so the first failure reaches OnExceptionCall
						// with 0.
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
				base.AfterCall("ModifierEcriture");
			}
		}
	}
}
