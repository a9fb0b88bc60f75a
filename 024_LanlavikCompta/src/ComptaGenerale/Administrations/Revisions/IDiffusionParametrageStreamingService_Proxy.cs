/*
 * Client-side proxy for a streaming service: each of its four methods wraps its one argument in a
 * SingleChannelCallParameter, passes it with the interface type and the operation name to the
 * inherited CallMethod, and casts the result to the declared response type. Each call is bracketed
 * by BeforeCall and AfterCall under the same name, and a failed attempt is retried for as long as
 * the inherited OnExceptionCall allows.
 */
using System;
using Lanlavik.ServiceModel;
using Lanlavik.ServiceModel.Streaming;
using Lanlavik.ServiceModel.Runtime.Proxies;
using Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.Diffusions;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.Revisions
{
	/// <summary>
	/// Holds no state of its own; the caller, service provider and client context go to the base
	/// class, which the methods use through CallMethod and the hooks.
	/// </summary>
	public class IDiffusionParametrageStreamingService_Proxy : SingleChannelProxyBase, IDiffusionParametrageStreamingService, IServiceBase
	{
		public IDiffusionParametrageStreamingService_Proxy(SingleChannelCaller caller, ServiceProvider serviceProvider, ClientContextBase clientContext)
			: base(caller, serviceProvider, clientContext)
		{
		}
		
		public virtual Lanlavik.ServiceModel.Streaming.StreamResponse ChargerDonneesAffichageDiffusionParametrage(Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.Diffusions.DiffusionParametrageParametres parametres)
		{
			// Runs once per logical call, before the first attempt, so retries do not repeat it.
			BeforeCall("ChargerDonneesAffichageDiffusionParametrage");
			
			try
			{
				// Counts failed attempts: OnExceptionCall receives 0 for the first failure, 1 for
				// the second, and so on.
				int nombreTentative = 0;

				// The loop has no limit of its own. It ends only on a successful return or when
				// OnExceptionCall returns false.
				while (true)
				{
					try
					{
						// Rebuilt on every attempt, with the parameter type given explicitly
						// rather than read from the argument.
						SingleChannelCallParameter parametresSimpleMethode = new SingleChannelCallParameter(parametres, typeof(Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.Diffusions.DiffusionParametrageParametres), SingleChannelCallParameterModifier.None);
						
						// The cast is inside the inner try, so a result of the wrong type raises
						// InvalidCastException and goes through the same retry decision as a call
						// failure.
						return (Lanlavik.ServiceModel.Streaming.StreamResponse)this.CallMethod(typeof(IDiffusionParametrageStreamingService), "ChargerDonneesAffichageDiffusionParametrage", parametresSimpleMethode);
					}
					catch (Exception e)
					{
						// True means retry with the same argument after the counter grows.
						if (OnExceptionCall(e, nombreTentative))
						{
							nombreTentative++;
						}
						else
						{
							// A bare throw keeps the original stack trace for the caller.
							throw;
						}
					}
				}
			}
			finally
			{
				// Being in finally, it runs after a success and after the final rethrow alike,
				// pairing with BeforeCall.
				AfterCall("ChargerDonneesAffichageDiffusionParametrage");
			}
		}
		
		/// <summary>
		/// Same pattern as the method above, under a different operation name.
		/// </summary>
		public virtual Lanlavik.ServiceModel.Streaming.StreamResponse ChargerParametrageASauvegarder(Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.Diffusions.DiffusionParametrageParametres parametres)
		{
			BeforeCall("ChargerParametrageASauvegarder");
			
			try
			{
				int nombreTentative = 0;

				while (true)
				{
					try
					{
						SingleChannelCallParameter parametresSimpleMethode = new SingleChannelCallParameter(parametres, typeof(Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.Diffusions.DiffusionParametrageParametres), SingleChannelCallParameterModifier.None);
						
						return (Lanlavik.ServiceModel.Streaming.StreamResponse)this.CallMethod(typeof(IDiffusionParametrageStreamingService), "ChargerParametrageASauvegarder", parametresSimpleMethode);
					}
					catch (Exception e)
					{
						if (OnExceptionCall(e, nombreTentative))
						{
							nombreTentative++;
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
				AfterCall("ChargerParametrageASauvegarder");
			}
		}
		
		/// <summary>
		/// Takes StreamParameters and returns the more general ResponseBase, with the same retry
		/// and hook pattern.
		/// </summary>
		public virtual Lanlavik.ServiceModel.Streaming.ResponseBase RestaurerProgTrv(Lanlavik.ServiceModel.Streaming.StreamParameters parametre)
		{
			BeforeCall("RestaurerProgTrv");
			
			try
			{
				int nombreTentative = 0;

				while (true)
				{
					try
					{
						SingleChannelCallParameter parametresSimpleMethode = new SingleChannelCallParameter(parametre, typeof(Lanlavik.ServiceModel.Streaming.StreamParameters), SingleChannelCallParameterModifier.None);
						
						return (Lanlavik.ServiceModel.Streaming.ResponseBase)this.CallMethod(typeof(IDiffusionParametrageStreamingService), "RestaurerProgTrv", parametresSimpleMethode);
					}
					catch (Exception e)
					{
						if (OnExceptionCall(e, nombreTentative))
						{
							nombreTentative++;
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
				AfterCall("RestaurerProgTrv");
			}
		}
		
		/// <summary>
		/// Same shape as RestaurerProgTrv, differing only in the operation name passed to the hooks
		/// and to CallMethod.
		/// </summary>
		public virtual Lanlavik.ServiceModel.Streaming.ResponseBase RestaurerFeuilTrv(Lanlavik.ServiceModel.Streaming.StreamParameters parametre)
		{
			BeforeCall("RestaurerFeuilTrv");
			
			try
			{
				int nombreTentative = 0;

				while (true)
				{
					try
					{
						SingleChannelCallParameter parametresSimpleMethode = new SingleChannelCallParameter(parametre, typeof(Lanlavik.ServiceModel.Streaming.StreamParameters), SingleChannelCallParameterModifier.None);
						
						return (Lanlavik.ServiceModel.Streaming.ResponseBase)this.CallMethod(typeof(IDiffusionParametrageStreamingService), "RestaurerFeuilTrv", parametresSimpleMethode);
					}
					catch (Exception e)
					{
						if (OnExceptionCall(e, nombreTentative))
						{
							nombreTentative++;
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
				AfterCall("RestaurerFeuilTrv");
			}
		}
	}
}
