/*
 * Routes contract calls to a remote service through the Lanlavik service-model runtime, and wraps
 * each call in the same sequence: BeforeCall, a retry loop, then AfterCall. The
 * SingleChannelProxyBase classes pack each argument into a SingleChannelCallParameter and dispatch
 * by contract type and method-name string through CallMethod, then cast the returned object. The
 * ServiceProxyBase adapters forward each call to the *_ForWCF interface exposed as InnerInterface.
 * The StandardServiceStubBase adapters forward in the opposite direction, from that interface to
 * the plain contract. In every method, OnExceptionCall decides whether a failed attempt is
 * repeated or rethrown.
 */
using System.ServiceModel;
using System;
using Lanlavik.ServiceModel;
using Lanlavik.Data;
using Lanlavik.ServiceModel.Runtime;
using Lanlavik.ServiceModel.Runtime.Proxies;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using Lanlavik.CFGIP.General.Contracts;


/// <summary>
/// Client-side implementation of ICustomerDataServiceV1 over a SingleChannelCaller. Each contract
/// method, sync or Async, is a copy of one template, so a change to the retry or hook behaviour has
/// to be made in every method.
/// </summary>
public class ICustomerDataServiceV1_Proxy : Lanlavik.ServiceModel.Runtime.Proxies.SingleChannelProxyBase, ICustomerDataServiceV1
{
	/// <param name="caller">Channel caller.</param>
	/// <param name="serviceProvider">Service provider</param>
	/// <param name="clientContext">client context (containing context)</param>
	public ICustomerDataServiceV1_Proxy(Lanlavik.ServiceModel.SingleChannelCaller caller, Lanlavik.ServiceModel.ServiceProvider serviceProvider, Lanlavik.ServiceModel.ClientContextBase clientContext) : 
			base(caller, serviceProvider, clientContext)
	{
	}

	/// <summary>
	/// Returns whatever CallMethod produces for "GetTiersMainteneurs", cast to the response type. A
	/// null result passes through the cast unchanged, so callers must handle null.
	/// </summary>
	[global::System.Diagnostics.DebuggerStepThrough()]
	public virtual Lanlavik.CFGIP.General.Tiers.GetTiersMainteneursResponseV1 GetTiersMainteneurs(Lanlavik.CFGIP.General.Tiers.GetTiersMainteneursRequestV1 request)
	{
		// BeforeCall sits outside the try, so if it throws, the finally block is never entered and
		// AfterCall does not run for this call.
		this.BeforeCall("GetTiersMainteneurs");
		try
		{
			// Counts failed attempts before the current one. The first failure is reported to
			// OnExceptionCall as 0, the second as 1, and so on.
			int exceptionCount = 0;
			// The loop has no exit condition. It ends only by returning a result or by rethrowing,
			// so OnExceptionCall is the only thing that bounds the number of retries.
			for (;;)
			{
				try
				{
					// The parameter is rebuilt on every attempt because it is created inside the
					// retry try. It is marked In, so nothing is copied back into request after the
					// call.
					Lanlavik.ServiceModel.SingleChannelCallParameter parameter0 = new Lanlavik.ServiceModel.SingleChannelCallParameter(request, typeof(Lanlavik.CFGIP.General.Tiers.GetTiersMainteneursRequestV1), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
					// Dispatch uses the contract type and a literal method name, so renaming the
					// contract method without updating this string breaks the call at run time,
					// not at compile time. A failed cast raises InvalidCastException, which this
					// same catch receives and may retry.
					Lanlavik.CFGIP.General.Tiers.GetTiersMainteneursResponseV1 result = ((Lanlavik.CFGIP.General.Tiers.GetTiersMainteneursResponseV1)(this.CallMethod(typeof(ICustomerDataServiceV1), "GetTiersMainteneurs", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
								parameter0})));
					return result;
				}
				catch (System.Exception ex)
				{
					// If OnExceptionCall returns true for counts 0 and 1 and false for 2, the call
					// runs three times. The third exception then propagates to the caller.
					if (this.OnExceptionCall(ex, exceptionCount))
					{
						exceptionCount = (exceptionCount + 1);
					}
					else
					{
						// A bare throw rethrows the current exception with its original stack
						// trace. Only the last failure reaches the caller; earlier ones are
						// discarded after OnExceptionCall sees them.
						throw;
					}
				}
			}
		}
		finally
		{
			// Runs once per public call, whether it returns or throws, no matter how many attempts
			// the loop made.
			this.AfterCall("GetTiersMainteneurs");
		}
	}

	/// <summary>
	/// The task from CallMethod is returned without being awaited. The retry loop therefore sees
	/// only exceptions thrown while the task is being obtained; a fault inside the task reaches the
	/// awaiting caller and is never passed to OnExceptionCall.
	/// </summary>
	[global::System.Diagnostics.DebuggerStepThrough()]
	public virtual System.Threading.Tasks.Task<Lanlavik.CFGIP.General.Tiers.GetTiersMainteneursResponseV1> GetTiersMainteneursAsync(Lanlavik.CFGIP.General.Tiers.GetTiersMainteneursRequestV1 request)
	{
		this.BeforeCall("GetTiersMainteneursAsync");
		try
		{
			int exceptionCount = 0;
			for (;;)
			{
				try
				{
					Lanlavik.ServiceModel.SingleChannelCallParameter parameter0 = new Lanlavik.ServiceModel.SingleChannelCallParameter(request, typeof(Lanlavik.CFGIP.General.Tiers.GetTiersMainteneursRequestV1), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
					// The name passed here includes the Async suffix, so the runtime is asked for
					// the Async contract member rather than the synchronous one.
					System.Threading.Tasks.Task<Lanlavik.CFGIP.General.Tiers.GetTiersMainteneursResponseV1> result = ((System.Threading.Tasks.Task<Lanlavik.CFGIP.General.Tiers.GetTiersMainteneursResponseV1>)(this.CallMethod(typeof(ICustomerDataServiceV1), "GetTiersMainteneursAsync", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
								parameter0})));
					return result;
				}
				catch (System.Exception ex)
				{
					if (this.OnExceptionCall(ex, exceptionCount))
					{
						exceptionCount = (exceptionCount + 1);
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
			// This runs as soon as the task is handed back, which may be before the remote
			// operation has completed.
			this.AfterCall("GetTiersMainteneursAsync");
		}
	}

	/// <summary>
	/// Same template as GetTiersMainteneurs, with its own request type and the method name
	/// "GetTokenGS1FranceForGC" for both the dispatch and the hooks.
	/// </summary>
	[global::System.Diagnostics.DebuggerStepThrough()]
	public virtual Lanlavik.CFGIP.General.Tiers.GetTokenGS1FranceForGCResponseV1 GetTokenGS1FranceForGC(Lanlavik.CFGIP.General.Tiers.GetTokenGS1FranceForGCRequestV1 request)
	{
		this.BeforeCall("GetTokenGS1FranceForGC");
		try
		{
			int exceptionCount = 0;
			for (;;)
			{
				try
				{
					Lanlavik.ServiceModel.SingleChannelCallParameter parameter0 = new Lanlavik.ServiceModel.SingleChannelCallParameter(request, typeof(Lanlavik.CFGIP.General.Tiers.GetTokenGS1FranceForGCRequestV1), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
					Lanlavik.CFGIP.General.Tiers.GetTokenGS1FranceForGCResponseV1 result = ((Lanlavik.CFGIP.General.Tiers.GetTokenGS1FranceForGCResponseV1)(this.CallMethod(typeof(ICustomerDataServiceV1), "GetTokenGS1FranceForGC", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
								parameter0})));
					return result;
				}
				catch (System.Exception ex)
				{
					if (this.OnExceptionCall(ex, exceptionCount))
					{
						exceptionCount = (exceptionCount + 1);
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
			this.AfterCall("GetTokenGS1FranceForGC");
		}
	}

	/// <summary>
	/// Async form of GetTokenGS1FranceForGC. As with the other Async members, retries cover only
	/// synchronous failures of CallMethod.
	/// </summary>
	[global::System.Diagnostics.DebuggerStepThrough()]
	public virtual System.Threading.Tasks.Task<Lanlavik.CFGIP.General.Tiers.GetTokenGS1FranceForGCResponseV1> GetTokenGS1FranceForGCAsync(Lanlavik.CFGIP.General.Tiers.GetTokenGS1FranceForGCRequestV1 request)
	{
		this.BeforeCall("GetTokenGS1FranceForGCAsync");
		try
		{
			int exceptionCount = 0;
			for (;;)
			{
				try
				{
					Lanlavik.ServiceModel.SingleChannelCallParameter parameter0 = new Lanlavik.ServiceModel.SingleChannelCallParameter(request, typeof(Lanlavik.CFGIP.General.Tiers.GetTokenGS1FranceForGCRequestV1), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
					System.Threading.Tasks.Task<Lanlavik.CFGIP.General.Tiers.GetTokenGS1FranceForGCResponseV1> result = ((System.Threading.Tasks.Task<Lanlavik.CFGIP.General.Tiers.GetTokenGS1FranceForGCResponseV1>)(this.CallMethod(typeof(ICustomerDataServiceV1), "GetTokenGS1FranceForGCAsync", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
								parameter0})));
					return result;
				}
				catch (System.Exception ex)
				{
					if (this.OnExceptionCall(ex, exceptionCount))
					{
						exceptionCount = (exceptionCount + 1);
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
			this.AfterCall("GetTokenGS1FranceForGCAsync");
		}
	}

	/// <summary>
	/// Follows the synchronous template. The response is whatever CallMethod returns for
	/// "GetTokenPisteForGC", cast to GetTokenPisteForGCResponseV1.
	/// </summary>
	[global::System.Diagnostics.DebuggerStepThrough()]
	public virtual Lanlavik.CFGIP.General.Tiers.GetTokenPisteForGCResponseV1 GetTokenPisteForGC(Lanlavik.CFGIP.General.Tiers.GetTokenPisteForGCRequestV1 request)
	{
		this.BeforeCall("GetTokenPisteForGC");
		try
		{
			int exceptionCount = 0;
			for (;;)
			{
				try
				{
					Lanlavik.ServiceModel.SingleChannelCallParameter parameter0 = new Lanlavik.ServiceModel.SingleChannelCallParameter(request, typeof(Lanlavik.CFGIP.General.Tiers.GetTokenPisteForGCRequestV1), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
					Lanlavik.CFGIP.General.Tiers.GetTokenPisteForGCResponseV1 result = ((Lanlavik.CFGIP.General.Tiers.GetTokenPisteForGCResponseV1)(this.CallMethod(typeof(ICustomerDataServiceV1), "GetTokenPisteForGC", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
								parameter0})));
					return result;
				}
				catch (System.Exception ex)
				{
					if (this.OnExceptionCall(ex, exceptionCount))
					{
						exceptionCount = (exceptionCount + 1);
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
			this.AfterCall("GetTokenPisteForGC");
		}
	}

	/// <summary>
	/// Returns the task unawaited, so AfterCall("GetTokenPisteForGCAsync") runs before the task
	/// necessarily completes.
	/// </summary>
	[global::System.Diagnostics.DebuggerStepThrough()]
	public virtual System.Threading.Tasks.Task<Lanlavik.CFGIP.General.Tiers.GetTokenPisteForGCResponseV1> GetTokenPisteForGCAsync(Lanlavik.CFGIP.General.Tiers.GetTokenPisteForGCRequestV1 request)
	{
		this.BeforeCall("GetTokenPisteForGCAsync");
		try
		{
			int exceptionCount = 0;
			for (;;)
			{
				try
				{
					Lanlavik.ServiceModel.SingleChannelCallParameter parameter0 = new Lanlavik.ServiceModel.SingleChannelCallParameter(request, typeof(Lanlavik.CFGIP.General.Tiers.GetTokenPisteForGCRequestV1), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
					System.Threading.Tasks.Task<Lanlavik.CFGIP.General.Tiers.GetTokenPisteForGCResponseV1> result = ((System.Threading.Tasks.Task<Lanlavik.CFGIP.General.Tiers.GetTokenPisteForGCResponseV1>)(this.CallMethod(typeof(ICustomerDataServiceV1), "GetTokenPisteForGCAsync", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
								parameter0})));
					return result;
				}
				catch (System.Exception ex)
				{
					if (this.OnExceptionCall(ex, exceptionCount))
					{
						exceptionCount = (exceptionCount + 1);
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
			this.AfterCall("GetTokenPisteForGCAsync");
		}
	}

	/// <summary>
	/// Synchronous template for "IsKarnottAuthorizationCodeRequired". The boolean-style answer
	/// travels inside the response object, not as a bare return value.
	/// </summary>
	[global::System.Diagnostics.DebuggerStepThrough()]
	public virtual Lanlavik.CFGIP.General.Tiers.IsKarnottAuthorizationCodeRequiredResponseV1 IsKarnottAuthorizationCodeRequired(Lanlavik.CFGIP.General.Tiers.IsKarnottAuthorizationCodeRequiredRequestV1 request)
	{
		this.BeforeCall("IsKarnottAuthorizationCodeRequired");
		try
		{
			int exceptionCount = 0;
			for (;;)
			{
				try
				{
					Lanlavik.ServiceModel.SingleChannelCallParameter parameter0 = new Lanlavik.ServiceModel.SingleChannelCallParameter(request, typeof(Lanlavik.CFGIP.General.Tiers.IsKarnottAuthorizationCodeRequiredRequestV1), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
					Lanlavik.CFGIP.General.Tiers.IsKarnottAuthorizationCodeRequiredResponseV1 result = ((Lanlavik.CFGIP.General.Tiers.IsKarnottAuthorizationCodeRequiredResponseV1)(this.CallMethod(typeof(ICustomerDataServiceV1), "IsKarnottAuthorizationCodeRequired", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
								parameter0})));
					return result;
				}
				catch (System.Exception ex)
				{
					if (this.OnExceptionCall(ex, exceptionCount))
					{
						exceptionCount = (exceptionCount + 1);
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
			this.AfterCall("IsKarnottAuthorizationCodeRequired");
		}
	}

	/// <summary>
	/// Async counterpart of IsKarnottAuthorizationCodeRequired. It passes its own Async name both
	/// to the hooks and to CallMethod.
	/// </summary>
	[global::System.Diagnostics.DebuggerStepThrough()]
	public virtual System.Threading.Tasks.Task<Lanlavik.CFGIP.General.Tiers.IsKarnottAuthorizationCodeRequiredResponseV1> IsKarnottAuthorizationCodeRequiredAsync(Lanlavik.CFGIP.General.Tiers.IsKarnottAuthorizationCodeRequiredRequestV1 request)
	{
		this.BeforeCall("IsKarnottAuthorizationCodeRequiredAsync");
		try
		{
			int exceptionCount = 0;
			for (;;)
			{
				try
				{
					Lanlavik.ServiceModel.SingleChannelCallParameter parameter0 = new Lanlavik.ServiceModel.SingleChannelCallParameter(request, typeof(Lanlavik.CFGIP.General.Tiers.IsKarnottAuthorizationCodeRequiredRequestV1), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
					System.Threading.Tasks.Task<Lanlavik.CFGIP.General.Tiers.IsKarnottAuthorizationCodeRequiredResponseV1> result = ((System.Threading.Tasks.Task<Lanlavik.CFGIP.General.Tiers.IsKarnottAuthorizationCodeRequiredResponseV1>)(this.CallMethod(typeof(ICustomerDataServiceV1), "IsKarnottAuthorizationCodeRequiredAsync", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
								parameter0})));
					return result;
				}
				catch (System.Exception ex)
				{
					if (this.OnExceptionCall(ex, exceptionCount))
					{
						exceptionCount = (exceptionCount + 1);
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
			this.AfterCall("IsKarnottAuthorizationCodeRequiredAsync");
		}
	}

	/// <summary>
	/// Synchronous template for "GetKarnottAccessToken". The request object is passed to CallMethod
	/// as-is, wrapped in a single In parameter.
	/// </summary>
	[global::System.Diagnostics.DebuggerStepThrough()]
	public virtual Lanlavik.CFGIP.General.Tiers.GetKarnottAccessTokenResponseV1 GetKarnottAccessToken(Lanlavik.CFGIP.General.Tiers.GetKarnottAccessTokenRequestV1 request)
	{
		this.BeforeCall("GetKarnottAccessToken");
		try
		{
			int exceptionCount = 0;
			for (;;)
			{
				try
				{
					Lanlavik.ServiceModel.SingleChannelCallParameter parameter0 = new Lanlavik.ServiceModel.SingleChannelCallParameter(request, typeof(Lanlavik.CFGIP.General.Tiers.GetKarnottAccessTokenRequestV1), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
					Lanlavik.CFGIP.General.Tiers.GetKarnottAccessTokenResponseV1 result = ((Lanlavik.CFGIP.General.Tiers.GetKarnottAccessTokenResponseV1)(this.CallMethod(typeof(ICustomerDataServiceV1), "GetKarnottAccessToken", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
								parameter0})));
					return result;
				}
				catch (System.Exception ex)
				{
					if (this.OnExceptionCall(ex, exceptionCount))
					{
						exceptionCount = (exceptionCount + 1);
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
			this.AfterCall("GetKarnottAccessToken");
		}
	}

	/// <summary>
	/// Final Async member of this proxy. Its structure is identical to the other Async members, so
	/// any change to one should be mirrored in all of them.
	/// </summary>
	[global::System.Diagnostics.DebuggerStepThrough()]
	public virtual System.Threading.Tasks.Task<Lanlavik.CFGIP.General.Tiers.GetKarnottAccessTokenResponseV1> GetKarnottAccessTokenAsync(Lanlavik.CFGIP.General.Tiers.GetKarnottAccessTokenRequestV1 request)
	{
		this.BeforeCall("GetKarnottAccessTokenAsync");
		try
		{
			int exceptionCount = 0;
			for (;;)
			{
				try
				{
					Lanlavik.ServiceModel.SingleChannelCallParameter parameter0 = new Lanlavik.ServiceModel.SingleChannelCallParameter(request, typeof(Lanlavik.CFGIP.General.Tiers.GetKarnottAccessTokenRequestV1), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
					System.Threading.Tasks.Task<Lanlavik.CFGIP.General.Tiers.GetKarnottAccessTokenResponseV1> result = ((System.Threading.Tasks.Task<Lanlavik.CFGIP.General.Tiers.GetKarnottAccessTokenResponseV1>)(this.CallMethod(typeof(ICustomerDataServiceV1), "GetKarnottAccessTokenAsync", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
								parameter0})));
					return result;
				}
				catch (System.Exception ex)
				{
					if (this.OnExceptionCall(ex, exceptionCount))
					{
						exceptionCount = (exceptionCount + 1);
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
			this.AfterCall("GetKarnottAccessTokenAsync");
		}
	}
}

namespace Lanlavik.CFGIP.General.Tiers
{
	using System.ServiceModel;
	using System;
	using Lanlavik.ServiceModel;
	using System.Runtime.CompilerServices;
	using Lanlavik.Data;
	using Lanlavik.ServiceModel.Runtime;
	using System.ServiceModel.Channels;
	using Lanlavik.ServiceModel.Runtime.Proxies;
	using System.Threading.Tasks;

	/// <summary>
	/// Exposes checkVatPortType to callers and forwards each call to the
	/// checkVatPortTypeDynamic_ForWCF instance held by ServiceProxyBase as InnerInterface. That
	/// instance is configured from the endpoint name and the configuration file given to the
	/// constructor.
	/// </summary>
	public class checkVatPortTypeDynamic_ForWCF_Adapter : Lanlavik.ServiceModel.Runtime.Proxies.ServiceProxyBase<checkVatPortTypeDynamic_ForWCF>, checkVatPortType
	{
		/// <param name="endpointConfigurationName">endpoint name.</param>
		/// <param name="context">client context (containing context).</param>
		/// <param name="serviceProvider">Service provider.</param>
		/// <param name="wcfFileConfig">File with configuration.</param>
		public checkVatPortTypeDynamic_ForWCF_Adapter(string endpointConfigurationName, string wcfFileConfig, Lanlavik.ServiceModel.ClientContextBase context, Lanlavik.ServiceModel.ServiceProvider serviceProvider) : 
				base(endpointConfigurationName, wcfFileConfig, context, serviceProvider)
		{
		}

		/// <summary>
		/// Forwards the request unchanged to InnerInterface.checkVat and returns its response
		/// unchanged, inside the shared BeforeCall/retry/AfterCall wrapper.
		/// </summary>
		[global::System.Diagnostics.DebuggerStepThrough()]
		public virtual checkVatResponse checkVat(checkVatRequest request)
		{
			this.BeforeCall("checkVat");
			try
			{
				int exceptionCount = 0;
				for (;;)
				{
					try
					{
						// InnerInterface is read again on every attempt, so a retry uses whatever
						// instance the base class holds at that moment.
						checkVatResponse result = this.InnerInterface.checkVat(request);
						return result;
					}
					catch (System.Exception ex)
					{
						if (this.OnExceptionCall(ex, exceptionCount))
						{
							exceptionCount = (exceptionCount + 1);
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
				this.AfterCall("checkVat");
			}
		}

		/// <summary>
		/// Same forwarding wrapper as checkVat, applied to checkVatApprox. The hook names are the
		/// literal strings given here.
		/// </summary>
		[global::System.Diagnostics.DebuggerStepThrough()]
		public virtual checkVatApproxResponse checkVatApprox(checkVatApproxRequest request)
		{
			this.BeforeCall("checkVatApprox");
			try
			{
				int exceptionCount = 0;
				for (;;)
				{
					try
					{
						checkVatApproxResponse result = this.InnerInterface.checkVatApprox(request);
						return result;
					}
					catch (System.Exception ex)
					{
						if (this.OnExceptionCall(ex, exceptionCount))
						{
							exceptionCount = (exceptionCount + 1);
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
				this.AfterCall("checkVatApprox");
			}
		}
	}

	/// <summary>
	/// Adapter in the opposite direction: it implements checkVatPortTypeDynamic_ForWCF by
	/// delegating to a wrapped checkVatPortType. It has no explicit constructor, so the inner
	/// instance is obtained however StandardServiceStubBase provides it.
	/// </summary>
	public class checkVatPortType_Adapter : Lanlavik.ServiceModel.Runtime.Proxies.StandardServiceStubBase<checkVatPortType>, checkVatPortTypeDynamic_ForWCF
	{
		/// <summary>
		/// Unlike the proxy methods, this one has no DebuggerStepThrough attribute, so the debugger
		/// steps into it.
		/// </summary>
		public virtual checkVatResponse checkVat(checkVatRequest request)
		{
			this.BeforeCall("checkVat");
			try
			{
				int exceptionCount = 0;
				for (;;)
				{
					try
					{
						// Delegates straight to the wrapped checkVatPortType. Any exception it
						// throws goes through OnExceptionCall like the remote failures do in the
						// proxies.
						checkVatResponse result = this.InnerInterface.checkVat(request);
						return result;
					}
					catch (System.Exception ex)
					{
						if (this.OnExceptionCall(ex, exceptionCount))
						{
							exceptionCount = (exceptionCount + 1);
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
				this.AfterCall("checkVat");
			}
		}

		/// <summary>
		/// Mirrors checkVat in this stub. The retry count restarts at zero for each call and is not
		/// shared between methods.
		/// </summary>
		public virtual checkVatApproxResponse checkVatApprox(checkVatApproxRequest request)
		{
			this.BeforeCall("checkVatApprox");
			try
			{
				int exceptionCount = 0;
				for (;;)
				{
					try
					{
						checkVatApproxResponse result = this.InnerInterface.checkVatApprox(request);
						return result;
					}
					catch (System.Exception ex)
					{
						if (this.OnExceptionCall(ex, exceptionCount))
						{
							exceptionCount = (exceptionCount + 1);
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
				this.AfterCall("checkVatApprox");
			}
		}
	}

	/// <summary>
	/// Channel-based implementation of checkVatPortType. It works like ICustomerDataServiceV1_Proxy
	/// but passes the fully qualified checkVatPortType contract type to CallMethod.
	/// </summary>
	public class checkVatPortType_Proxy : Lanlavik.ServiceModel.Runtime.Proxies.SingleChannelProxyBase, checkVatPortType
	{
		/// <param name="caller">Channel caller.</param>
		/// <param name="serviceProvider">Service provider</param>
		/// <param name="clientContext">client context (containing context)</param>
		public checkVatPortType_Proxy(Lanlavik.ServiceModel.SingleChannelCaller caller, Lanlavik.ServiceModel.ServiceProvider serviceProvider, Lanlavik.ServiceModel.ClientContextBase clientContext) : 
				base(caller, serviceProvider, clientContext)
		{
		}

		[global::System.Diagnostics.DebuggerStepThrough()]
		public virtual checkVatResponse checkVat(checkVatRequest request)
		{
			this.BeforeCall("checkVat");
			try
			{
				int exceptionCount = 0;
				for (;;)
				{
					try
					{
						// The declared type given to the parameter is checkVatRequest, taken from
						// the signature rather than from the runtime type of request.
						Lanlavik.ServiceModel.SingleChannelCallParameter parameter0 = new Lanlavik.ServiceModel.SingleChannelCallParameter(request, typeof(checkVatRequest), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
						// The method name "checkVat" must match the contract member exactly,
						// including its lower-case first letter.
						checkVatResponse result = ((checkVatResponse)(this.CallMethod(typeof(Lanlavik.CFGIP.General.Tiers.checkVatPortType), "checkVat", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
									parameter0})));
						return result;
					}
					catch (System.Exception ex)
					{
						if (this.OnExceptionCall(ex, exceptionCount))
						{
							exceptionCount = (exceptionCount + 1);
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
				this.AfterCall("checkVat");
			}
		}

		[global::System.Diagnostics.DebuggerStepThrough()]
		public virtual checkVatApproxResponse checkVatApprox(checkVatApproxRequest request)
		{
			this.BeforeCall("checkVatApprox");
			try
			{
				int exceptionCount = 0;
				for (;;)
				{
					try
					{
						Lanlavik.ServiceModel.SingleChannelCallParameter parameter0 = new Lanlavik.ServiceModel.SingleChannelCallParameter(request, typeof(checkVatApproxRequest), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
						// A null or mistyped return from CallMethod behaves as in checkVat: null
						// passes through, and a wrong type throws InvalidCastException inside the
						// retry try.
						checkVatApproxResponse result = ((checkVatApproxResponse)(this.CallMethod(typeof(Lanlavik.CFGIP.General.Tiers.checkVatPortType), "checkVatApprox", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
									parameter0})));
						return result;
					}
					catch (System.Exception ex)
					{
						if (this.OnExceptionCall(ex, exceptionCount))
						{
							exceptionCount = (exceptionCount + 1);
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
				this.AfterCall("checkVatApprox");
			}
		}
	}

	/// <summary>
	/// Implements ITiersMainteneurService and IServiceBase on top of the
	/// ITiersMainteneurServiceDynamic_ForWCF instance held as InnerInterface. It is built from an
	/// endpoint name and a configuration file, like the checkVat adapter.
	/// </summary>
	public class TiersMainteneurServiceDynamic_ForWCF_Adapter : Lanlavik.ServiceModel.Runtime.Proxies.ServiceProxyBase<ITiersMainteneurServiceDynamic_ForWCF>, ITiersMainteneurService, Lanlavik.ServiceModel.IServiceBase
	{
		/// <param name="endpointConfigurationName">endpoint name.</param>
		/// <param name="context">client context (containing context).</param>
		/// <param name="serviceProvider">Service provider.</param>
		/// <param name="wcfFileConfig">File with configuration.</param>
		public TiersMainteneurServiceDynamic_ForWCF_Adapter(string endpointConfigurationName, string wcfFileConfig, Lanlavik.ServiceModel.ClientContextBase context, Lanlavik.ServiceModel.ServiceProvider serviceProvider) : 
				base(endpointConfigurationName, wcfFileConfig, context, serviceProvider)
		{
		}

		[global::System.Diagnostics.DebuggerStepThrough()]
		public virtual Lanlavik.Data.BusinessResult<TiersMainteneur> DonnerTiersMainteneur(string codeApplication, string versionApplication, string clientId)
		{
			this.BeforeCall("DonnerTiersMainteneur");
			try
			{
				int exceptionCount = 0;
				for (;;)
				{
					try
					{
						// All three strings are passed through in the same order; null or empty
						// values are not checked here.
						Lanlavik.Data.BusinessResult<TiersMainteneur> result = this.InnerInterface.DonnerTiersMainteneur(codeApplication, versionApplication, clientId);
						return result;
					}
					catch (System.Exception ex)
					{
						if (this.OnExceptionCall(ex, exceptionCount))
						{
							exceptionCount = (exceptionCount + 1);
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
				this.AfterCall("DonnerTiersMainteneur");
			}
		}
	}

	/// <summary>
	/// Stub side of TiersMainteneurService: it implements the _ForWCF interface by calling a
	/// wrapped ITiersMainteneurService inside the shared hook and retry wrapper.
	/// </summary>
	public class TiersMainteneurService_Adapter : Lanlavik.ServiceModel.Runtime.Proxies.StandardServiceStubBase<ITiersMainteneurService>, ITiersMainteneurServiceDynamic_ForWCF
	{
		public virtual Lanlavik.Data.BusinessResult<TiersMainteneur> DonnerTiersMainteneur(string codeApplication, string versionApplication, string clientId)
		{
			this.BeforeCall("DonnerTiersMainteneur");
			try
			{
				int exceptionCount = 0;
				for (;;)
				{
					try
					{
						// The BusinessResult from the wrapped service is returned as received;
						// this layer does not inspect its contents.
						Lanlavik.Data.BusinessResult<TiersMainteneur> result = this.InnerInterface.DonnerTiersMainteneur(codeApplication, versionApplication, clientId);
						return result;
					}
					catch (System.Exception ex)
					{
						if (this.OnExceptionCall(ex, exceptionCount))
						{
							exceptionCount = (exceptionCount + 1);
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
				this.AfterCall("DonnerTiersMainteneur");
			}
		}
	}

	/// <summary>
	/// Channel proxy for ITiersMainteneurService, which also implements IServiceBase. Its only
	/// operation takes three string arguments instead of a single request object.
	/// </summary>
	public class ITiersMainteneurService_Proxy : Lanlavik.ServiceModel.Runtime.Proxies.SingleChannelProxyBase, ITiersMainteneurService, Lanlavik.ServiceModel.IServiceBase
	{
		/// <param name="caller">Channel caller.</param>
		/// <param name="serviceProvider">Service provider</param>
		/// <param name="clientContext">client context (containing context)</param>
		public ITiersMainteneurService_Proxy(Lanlavik.ServiceModel.SingleChannelCaller caller, Lanlavik.ServiceModel.ServiceProvider serviceProvider, Lanlavik.ServiceModel.ClientContextBase clientContext) : 
				base(caller, serviceProvider, clientContext)
		{
		}

		[global::System.Diagnostics.DebuggerStepThrough()]
		public virtual Lanlavik.Data.BusinessResult<TiersMainteneur> DonnerTiersMainteneur(string codeApplication, string versionApplication, string clientId)
		{
			this.BeforeCall("DonnerTiersMainteneur");
			try
			{
				int exceptionCount = 0;
				for (;;)
				{
					try
					{
						// The three parameters are created in signature order and placed in the
						// array in that order. The runtime receives them positionally, so
						// reordering these lines changes which value lands in which argument.
						Lanlavik.ServiceModel.SingleChannelCallParameter parameter0 = new Lanlavik.ServiceModel.SingleChannelCallParameter(codeApplication, typeof(string), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
						Lanlavik.ServiceModel.SingleChannelCallParameter parameter1 = new Lanlavik.ServiceModel.SingleChannelCallParameter(versionApplication, typeof(string), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
						Lanlavik.ServiceModel.SingleChannelCallParameter parameter2 = new Lanlavik.ServiceModel.SingleChannelCallParameter(clientId, typeof(string), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
						// The result is cast to BusinessResult<TiersMainteneur>. A different
						// returned type throws inside the try and is handed to OnExceptionCall.
						Lanlavik.Data.BusinessResult<TiersMainteneur> result = ((Lanlavik.Data.BusinessResult<TiersMainteneur>)(this.CallMethod(typeof(Lanlavik.CFGIP.General.Tiers.ITiersMainteneurService), "DonnerTiersMainteneur", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
									parameter0,
									parameter1,
									parameter2})));
						return result;
					}
					catch (System.Exception ex)
					{
						if (this.OnExceptionCall(ex, exceptionCount))
						{
							exceptionCount = (exceptionCount + 1);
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
				// Matches the BeforeCall name above, so both hooks receive the same operation name
				// for this call.
				this.AfterCall("DonnerTiersMainteneur");
			}
		}
	}
}
