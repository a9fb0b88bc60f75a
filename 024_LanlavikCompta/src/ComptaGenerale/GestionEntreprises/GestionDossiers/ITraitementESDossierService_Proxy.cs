/*
 * Three wrappers around the dossier operations ExecuterAvantEntreeDossier,
 * ExecuterApresEntreeDossier and ExecuterFermetureDossier, each taking one
 * ContexteTraitementESDossier and returning a BusinessResult.
 * TraitementESDossierServiceDynamic_ForWCF_Adapter is built from an endpoint and a WCF
 * configuration name and presents ITraitementESDossierService by forwarding to its inner _ForWCF
 * interface. TraitementESDossierService_Adapter presents the _ForWCF contract over an
 * ITraitementESDossierService instance. ITraitementESDossierService_Proxy sends each call over a
 * single channel. No method calls another and the classes declare no fields, so the order in which
 * the three operations run is left entirely to the caller.
 */
using Lanlavik.Data;
using Lanlavik.ServiceModel;
using Lanlavik.ServiceModel.Runtime.Proxies;
using System;

namespace Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers
{
	/// <summary>
	/// The constructor only passes the endpoint name, WCF configuration name, client context and
	/// service provider to ServiceProxyBase, which supplies InnerInterface.
	/// </summary>
	public class TraitementESDossierServiceDynamic_ForWCF_Adapter : ServiceProxyBase<ITraitementESDossierServiceDynamic_ForWCF>, ITraitementESDossierService, IServiceBase
	{
		public TraitementESDossierServiceDynamic_ForWCF_Adapter(
			string endpointConfigurationName, string wcfFileConfig, ClientContextBase context, ServiceProvider serviceProvider) :
			base(endpointConfigurationName, wcfFileConfig, context, serviceProvider)
		{
		}

		#region ITraitementESDossierService Members

		/// <summary>
		/// Forwards the context unchanged and returns the inner result as received.
		/// </summary>
		public virtual BusinessResult ExecuterAvantEntreeDossier(ContexteTraitementESDossier contexte)
		{
			const string MethodName = "ExecuterAvantEntreeDossier";
			BeforeCall(MethodName);
			// Counts retried failures and is handed to OnExceptionCall, starting at 0. The loop
			// ends only on a successful return or when OnExceptionCall answers false.
			int retryCount = 0;
			try
			{
				while (true)
				{
					try
					{
						return InnerInterface.ExecuterAvantEntreeDossier(contexte);
					}
					catch (Exception e)
					{
						if (OnExceptionCall(e, retryCount))
						{
							++retryCount;
						}
						else
						{
							// Rethrows the caught exception as is; the finally block below still
							// calls AfterCall.
							throw;
						}
					}
				}
			}
			finally
			{
				// Runs once per public call, after the last attempt, so BeforeCall and AfterCall
				// stay paired even when the call fails.
				AfterCall(MethodName);
			}
		}

		/// <summary>
		/// Same shape as ExecuterAvantEntreeDossier; only the forwarded operation and the name
		/// given to BeforeCall and AfterCall differ.
		/// </summary>
		public virtual BusinessResult ExecuterApresEntreeDossier(ContexteTraitementESDossier contexte)
		{
			const string MethodName = "ExecuterApresEntreeDossier";
			BeforeCall(MethodName);
			int retryCount = 0;
			try
			{
				while (true)
				{
					try
					{
						return InnerInterface.ExecuterApresEntreeDossier(contexte);
					}
					catch (Exception e)
					{
						if (OnExceptionCall(e, retryCount))
						{
							++retryCount;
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
				AfterCall(MethodName);
			}
		}

		/// <summary>
		/// Same shape again, forwarding ExecuterFermetureDossier with the same context type.
		/// </summary>
		public virtual BusinessResult ExecuterFermetureDossier(ContexteTraitementESDossier contexte)
		{
			const string MethodName = "ExecuterFermetureDossier";
			BeforeCall(MethodName);
			int retryCount = 0;
			try
			{
				while (true)
				{
					try
					{
						return InnerInterface.ExecuterFermetureDossier(contexte);
					}
					catch (Exception e)
					{
						if (OnExceptionCall(e, retryCount))
						{
							++retryCount;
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
				AfterCall(MethodName);
			}
		}

		#endregion
	}

	/// <summary>
	/// Adapts an ITraitementESDossierService held by StandardServiceStubBase to the _ForWCF
	/// contract. Each method forwards to InnerInterface with the same retry loop.
	/// </summary>
	public class TraitementESDossierService_Adapter : StandardServiceStubBase<ITraitementESDossierService>, ITraitementESDossierServiceDynamic_ForWCF
	{
		#region ITraitementESDossierService Members

		public virtual BusinessResult ExecuterAvantEntreeDossier(ContexteTraitementESDossier contexte)
		{
			// The operation name is written twice as a literal, here and in AfterCall, so both
			// copies must be kept identical.
			BeforeCall("ExecuterAvantEntreeDossier");
			int retryCount = 0;
			try
			{
				while (true)
				{
					try
					{
						return InnerInterface.ExecuterAvantEntreeDossier(contexte);
					}
					catch (Exception e)
					{
						if (OnExceptionCall(e, retryCount))
						{
							++retryCount;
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
				AfterCall("ExecuterAvantEntreeDossier");
			}
		}

		/// <summary>
		/// Forwards ExecuterApresEntreeDossier with the same retry and bracketing as the method
		/// above.
		/// </summary>
		public virtual BusinessResult ExecuterApresEntreeDossier(ContexteTraitementESDossier contexte)
		{
			BeforeCall("ExecuterApresEntreeDossier");
			int retryCount = 0;
			try
			{
				while (true)
				{
					try
					{
						return InnerInterface.ExecuterApresEntreeDossier(contexte);
					}
					catch (Exception e)
					{
						if (OnExceptionCall(e, retryCount))
						{
							++retryCount;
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
				AfterCall("ExecuterApresEntreeDossier");
			}
		}

		/// <summary>
		/// Forwards ExecuterFermetureDossier; the literal name again appears in both BeforeCall and
		/// AfterCall.
		/// </summary>
		public virtual BusinessResult ExecuterFermetureDossier(ContexteTraitementESDossier contexte)
		{
			BeforeCall("ExecuterFermetureDossier");
			int retryCount = 0;
			try
			{
				while (true)
				{
					try
					{
						return InnerInterface.ExecuterFermetureDossier(contexte);
					}
					catch (Exception e)
					{
						if (OnExceptionCall(e, retryCount))
						{
							++retryCount;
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
				AfterCall("ExecuterFermetureDossier");
			}
		}

		#endregion
	}

	/// <summary>
	/// Sends each operation over the caller's single channel. CallMethod receives the operation
	/// only as the interface type and this method-name string, never as a direct member reference.
	/// </summary>
	public class ITraitementESDossierService_Proxy : SingleChannelProxyBase, ITraitementESDossierService, IServiceBase
	{
		public ITraitementESDossierService_Proxy(SingleChannelCaller caller, ServiceProvider serviceProvider, ClientContextBase clientContext) : base(caller, serviceProvider, clientContext)
		{
		}

		#region ITraitementESDossierService Members

		public virtual BusinessResult ExecuterAvantEntreeDossier(ContexteTraitementESDossier contexte)
		{
			const string MethodName = "ExecuterAvantEntreeDossier";
			this.BeforeCall(MethodName);
			int retryCount = 0;
			try
			{
				while (true)
				{
					try
					{
						// The parameter is rebuilt on each attempt from the same context object,
						// declared with its contract type so that a null context still carries a
						// type.
						var contexteParameter = new SingleChannelCallParameter(contexte, typeof(ContexteTraitementESDossier), SingleChannelCallParameterModifier.None);
						// The cast is inside the try, so a result of another type raises
						// InvalidCastException and goes through the same retry decision.
						return (BusinessResult)CallMethod(typeof(ITraitementESDossierService), MethodName, contexteParameter);
					}
					catch (Exception e)
					{
						if (OnExceptionCall(e, retryCount))
						{
							++retryCount;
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
				// Called once after the final attempt, whether it returned or threw.
				AfterCall(MethodName);
			}
		}

		/// <summary>
		/// Same steps as ExecuterAvantEntreeDossier, with its own operation name.
		/// </summary>
		public virtual BusinessResult ExecuterApresEntreeDossier(ContexteTraitementESDossier contexte)
		{
			const string MethodName = "ExecuterApresEntreeDossier";
			this.BeforeCall(MethodName);
			int retryCount = 0;
			try
			{
				while (true)
				{
					try
					{
						var contexteParameter = new SingleChannelCallParameter(contexte, typeof(ContexteTraitementESDossier), SingleChannelCallParameterModifier.None);
						return (BusinessResult)CallMethod(typeof(ITraitementESDossierService), MethodName, contexteParameter);
					}
					catch (Exception e)
					{
						if (OnExceptionCall(e, retryCount))
						{
							++retryCount;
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
				AfterCall(MethodName);
			}
		}

		/// <summary>
		/// Same steps again for ExecuterFermetureDossier; the name constant is what CallMethod
		/// receives.
		/// </summary>
		public virtual BusinessResult ExecuterFermetureDossier(ContexteTraitementESDossier contexte)
		{
			const string MethodName = "ExecuterFermetureDossier";
			this.BeforeCall(MethodName);
			int retryCount = 0;
			try
			{
				while (true)
				{
					try
					{
						var contexteParameter = new SingleChannelCallParameter(contexte, typeof(ContexteTraitementESDossier), SingleChannelCallParameterModifier.None);
						return (BusinessResult)CallMethod(typeof(ITraitementESDossierService), MethodName, contexteParameter);
					}
					catch (Exception e)
					{
						if (OnExceptionCall(e, retryCount))
						{
							++retryCount;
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
				AfterCall(MethodName);
			}
		}

		#endregion
	}
}
