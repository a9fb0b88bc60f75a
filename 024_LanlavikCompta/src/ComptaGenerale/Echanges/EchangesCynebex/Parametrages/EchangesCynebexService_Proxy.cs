/*
 * Runs the two exchange operations, RecevoirEchangeCynebex and EnvoiEchangeCynebex, through three
 * wrappers that share one call pattern. The first class implements IEchangeCynebexService over a
 * channel typed by the dynamic WCF contract. The second does the reverse, exposing the dynamic
 * contract over an IEchangeCynebexService instance. The third dispatches through a
 * SingleChannelCaller by interface type and method name. Every operation calls BeforeCall, repeats
 * the inner call while OnExceptionCall returns true for the exception and attempt number, and
 * calls AfterCall once in a finally block.
 */
namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesCynebex.Parametrages
{
	using System;
	using System.ServiceModel;
	using Lanlavik.ServiceModel;
	using Lanlavik.ServiceModel.Runtime.Proxies;
	using Lanlavik.Data;

	/// <summary>
	/// Adaptateur de IEchangeCynebexService_Proxy pour l'interface dynamique du service
	/// </summary>
	public class EchangeCynebexServiceDynamic_ForWCF_Adapter : ServiceProxyBase<IEchangeCynebexServiceDynamic_ForWCF>, IEchangeCynebexService
	{
	/// <summary>
	/// Constructeur.
	/// </summary>
	/// <param name="endpointConfigurationName">Nom du endpoint.</param>
	/// <param name="wcfFileConfig">Optionnel : chemin du fichier de configuration WCF.</param>
	/// <param name="context">Contexte d'appel.</param>
	/// <param name="serviceProvider">Fournisseur de service permettant d'accéder aux proxies d'autres services.</param>
	public EchangeCynebexServiceDynamic_ForWCF_Adapter(
			string endpointConfigurationName,
			string wcfFileConfig,
			ClientContextBase context,
			ServiceProvider serviceProvider)
			: base(endpointConfigurationName, wcfFileConfig, context, serviceProvider)
		{
		}
		#region IEchangeCynebexService

		/// <summary>
		/// Returns whatever the inner interface returns, null included. BeforeCall sits outside the
		/// try, so if it throws, AfterCall is not called.
		/// </summary>
		public virtual BusinessResult RecevoirEchangeCynebex(ContexteFichierVersSQLEchangeCynebex contexte, System.Guid identifiantTraitement)
		{
			this.BeforeCall("RecevoirEchangeCynebex");
			try
			{
				// attempt starts at 0 and the loop has no bound of its own. It ends only on a
				// return or a rethrow, so OnExceptionCall alone decides how many retries happen.
				for (int attempt = 0; ; attempt++)
				{
					try
					{
						var retVal = this.InnerInterface.RecevoirEchangeCynebex(contexte, identifiantTraitement);
						return retVal;
					}
					catch (Exception exception)
					{
						// Example: the first call throws and OnExceptionCall(exception, 0) returns
						// true, so the call runs again with attempt 1. If that throws and
						// OnExceptionCall(exception, 1) returns false, the second exception
						// propagates.
						if (this.OnExceptionCall(exception, attempt))
						{
							continue;
						}
						// The bare throw rethrows the caught exception with its original stack
						// trace, unwrapped.
						throw;
					}
				}
			}
			finally
			{
				// This runs once per call, after the return or after the final rethrow, never once
				// per attempt.
				this.AfterCall("RecevoirEchangeCynebex");
			}
		}

		/// <summary>
		/// Same wrapper as RecevoirEchangeCynebex, but here the context runs SQL to file.
		/// </summary>
		public virtual BusinessResult EnvoiEchangeCynebex(ContexteSQLVersFichierEchangeCynebex contexte, System.Guid identifiantTraitement)
		{
			this.BeforeCall("EnvoiEchangeCynebex");
			try
			{
				for (int attempt = 0; ; attempt++)
				{
					try
					{
						var retVal = this.InnerInterface.EnvoiEchangeCynebex(contexte, identifiantTraitement);
						return retVal;
					}
					catch (Exception exception)
					{
						if (this.OnExceptionCall(exception, attempt))
						{
							continue;
						}
						throw;
					}
				}
			}
			finally
			{
				this.AfterCall("EnvoiEchangeCynebex");
			}
		}
		#endregion
	}
	/// <summary>
	/// Adaptateur de Service WCF contractuel.
	/// </summary>
	public class EchangeCynebexService_Adapter : StandardServiceStubBase<IEchangeCynebexService>, IEchangeCynebexServiceDynamic_ForWCF
	{
		#region IEchangeCynebexService

		/// <summary>
		/// Server side: forwards the WCF dynamic contract to the IEchangeCynebexService
		/// implementation, with the same hooks and retries.
		/// </summary>
		public virtual BusinessResult RecevoirEchangeCynebex(ContexteFichierVersSQLEchangeCynebex contexte, System.Guid identifiantTraitement)
		{
			this.BeforeCall("RecevoirEchangeCynebex");
			try
			{
				for (int attempt = 0; ; attempt++)
				{
					try
					{
						// InnerInterface is typed by IEchangeCynebexService here, so the retry
						// loop surrounds the call into that object rather than a call over the
						// dynamic channel.
						var retVal = this.InnerInterface.RecevoirEchangeCynebex(contexte, identifiantTraitement);
						return retVal;
					}
					catch (Exception exception)
					{
						if (this.OnExceptionCall(exception, attempt))
						{
							continue;
						}
						throw;
					}
				}
			}
			finally
			{
				this.AfterCall("RecevoirEchangeCynebex");
			}
		}

		public virtual BusinessResult EnvoiEchangeCynebex(ContexteSQLVersFichierEchangeCynebex contexte, System.Guid identifiantTraitement)
		{
			this.BeforeCall("EnvoiEchangeCynebex");
			try
			{
				for (int attempt = 0; ; attempt++)
				{
					try
					{
						var retVal = this.InnerInterface.EnvoiEchangeCynebex(contexte, identifiantTraitement);
						return retVal;
					}
					catch (Exception exception)
					{
						if (this.OnExceptionCall(exception, attempt))
						{
							continue;
						}
						throw;
					}
				}
			}
			finally
			{
				this.AfterCall("EnvoiEchangeCynebex");
			}
		}
		#endregion
	}
	/// <summary>
	/// Proxy de IEchangeCynebexService_Proxy pour appeler le service WCF, sans passer par la couche serviceManager.
	/// </summary>
	public class IEchangeCynebexService_Proxy : SingleChannelProxyBase, IEchangeCynebexService
	{
		/// <summary>
		/// Passes its arguments unchanged to SingleChannelProxyBase; the class holds no fields of
		/// its own.
		/// </summary>
		public IEchangeCynebexService_Proxy(SingleChannelCaller caller, ServiceProvider serviceProvider, ClientContextBase clientContext)
			: base(caller, serviceProvider, clientContext)
		{
		}

		#region IEchangeCynebexService

		public virtual BusinessResult RecevoirEchangeCynebex(ContexteFichierVersSQLEchangeCynebex contexte, System.Guid identifiantTraitement)
		{
			this.BeforeCall("RecevoirEchangeCynebex");
			try
			{
				for (int attempt = 0; ; attempt++)
				{
					try
					{
						// The descriptors are rebuilt on every attempt, and each one pairs a value
						// with its declared type, marked In.
						var inContexte = new SingleChannelCallParameter(contexte, typeof(ContexteFichierVersSQLEchangeCynebex), SingleChannelCallParameterModifier.In);
						var inIdentifiantTraitement = new SingleChannelCallParameter(identifiantTraitement, typeof(System.Guid), SingleChannelCallParameterModifier.In);
						// The operation is named by a string, so the compiler does not catch a
						// rename of the interface method here. A result of another type throws
						// InvalidCastException inside the try, and that exception goes through
						// OnExceptionCall like any other.
						var retVal = (BusinessResult)this.CallMethod(typeof(IEchangeCynebexService), "RecevoirEchangeCynebex", inContexte, inIdentifiantTraitement);
						return retVal;
					}
					catch (Exception exception)
					{
						if (this.OnExceptionCall(exception, attempt))
						{
							continue;
						}
						throw;
					}
				}
			}
			finally
			{
				this.AfterCall("RecevoirEchangeCynebex");
			}
		}

		public virtual BusinessResult EnvoiEchangeCynebex(ContexteSQLVersFichierEchangeCynebex contexte, System.Guid identifiantTraitement)
		{
			this.BeforeCall("EnvoiEchangeCynebex");
			try
			{
				for (int attempt = 0; ; attempt++)
				{
					try
					{
						// The context type here is the SQL-to-file one, unlike
						// RecevoirEchangeCynebex. Copying the parameter from there would
						// misdescribe it.
						var inContexte = new SingleChannelCallParameter(contexte, typeof(ContexteSQLVersFichierEchangeCynebex), SingleChannelCallParameterModifier.In);
						var inIdentifiantTraitement = new SingleChannelCallParameter(identifiantTraitement, typeof(System.Guid), SingleChannelCallParameterModifier.In);
						var retVal = (BusinessResult)this.CallMethod(typeof(IEchangeCynebexService), "EnvoiEchangeCynebex", inContexte, inIdentifiantTraitement);
						return retVal;
					}
					catch (Exception exception)
					{
						if (this.OnExceptionCall(exception, attempt))
						{
							continue;
						}
						throw;
					}
				}
			}
			finally
			{
				this.AfterCall("EnvoiEchangeCynebex");
			}
		}
		#endregion
	}
}
