/*
 * Forwards each operation of the TransitionVersPlateformeSoapV1 contract, in a blocking form and a
 * Task-returning form, to the single-channel call machinery inherited from SingleChannelProxyBase.
 * Every method follows the same sequence. It calls BeforeCall with the operation name, then loops:
 * it wraps the request in a SingleChannelCallParameter and invokes CallMethod with the contract
 * type and the operation name. If CallMethod throws, OnExceptionCall decides from the exception
 * and the retry count whether to try again or let the exception propagate. AfterCall runs in a
 * finally block. The Async methods pass their own name, suffix included, both to the hooks and to
 * CallMethod.
 */
namespace Lanlavik.Compta.ComptaGenerale.Echanges.Plateforme.EchangesFichiers.CynebexCompta
{
	using System;
	using System.Diagnostics;
	using System.ServiceModel;
	using System.Threading.Tasks;
	using Lanlavik.ServiceModel.Runtime.Proxies;
	using Lanlavik.ServiceModel;
	using Lanlavik.Data;
	using Lanlavik.ComponentModel;
	using Lanlavik.ServiceModel.Streaming;
	
    /// <summary>
	/// Proxy class of service TransitionVersPlateforme facade
	/// </summary>
	public class TransitionVersPlateformeSoapV1_Proxy : SingleChannelProxyBase, TransitionVersPlateformeSoapV1
	{
	/// <summary>
	/// The caller, service provider and client context go unchanged to SingleChannelProxyBase,
	/// which supplies BeforeCall, CallMethod, OnExceptionCall and AfterCall. The attribute makes
	/// the debugger step over this member and the other marked members.
	/// </summary>
	[DebuggerStepThroughAttribute()]
	public TransitionVersPlateformeSoapV1_Proxy(SingleChannelCaller caller, ServiceProvider serviceProvider, ClientContextBase clientContext) : base(caller, serviceProvider, clientContext) { }
	
	/// <summary>
	/// Operation VerifierAuthentification proxy
	/// </summary>
	[DebuggerStepThroughAttribute()]
	public virtual VerifierAuthentificationResponse VerifierAuthentification(VerifierAuthentificationRequest request) {
		// BeforeCall runs outside the try, so if it throws, AfterCall is never reached for this
		// call.
		this.BeforeCall("VerifierAuthentification");
		// Counts the failures already reported to OnExceptionCall, so the first failure is
		// reported with 0.
		int retryCount = 0;
		try
		{
			// The loop is left only by a successful return or by the rethrow below, so
			// OnExceptionCall alone decides how many attempts are made.
			while (true)
			{
				try
				{
		// Creating call parameters
		SingleChannelCallParameter requestParameter = new SingleChannelCallParameter(request, typeof(VerifierAuthentificationRequest), SingleChannelCallParameterModifier.None);
		
				// The string must match a member of TransitionVersPlateformeSoapV1. The cast is
				// inside the try, so a result of another type raises an InvalidCastException that
				// goes to OnExceptionCall like any call failure.
				return (VerifierAuthentificationResponse)this.CallMethod(typeof(TransitionVersPlateformeSoapV1), "VerifierAuthentification", requestParameter);
				}
				catch (Exception ex)
				{
					// Example: the first attempt fails and OnExceptionCall(ex, 0) returns true, so
					// retryCount becomes 1 and the parameter is rebuilt for a second attempt. If
					// that attempt fails and OnExceptionCall(ex, 1) returns false, the exception
					// is rethrown.
					if (this.OnExceptionCall(ex, retryCount))
					{
						retryCount++;
					}
					else
					{
						// A bare throw keeps the original stack trace of the failed attempt.
						throw;
					}
				}
			}
		}
		finally
		{
			// Runs once per call, after the success or after the final rethrow, never once per
			// attempt.
			this.AfterCall("VerifierAuthentification");
		}
	}
	/// <summary>
	/// Asynchronous operation VerifierAuthentificationAsync proxy
	/// </summary>
	[DebuggerStepThroughAttribute()]
	public virtual Task<VerifierAuthentificationResponse> VerifierAuthentificationAsync(VerifierAuthentificationRequest request) {
		// The hook receives the Async name, so it can tell this entry point apart from the
		// blocking VerifierAuthentification.
		this.BeforeCall("VerifierAuthentificationAsync");
		int retryCount = 0;
		try
		{
			while (true)
			{
				try
				{
		// Creating call parameters
		SingleChannelCallParameter requestParameter = new SingleChannelCallParameter(request, typeof(VerifierAuthentificationRequest), SingleChannelCallParameterModifier.None);
		
				// CallMethod hands back the Task itself. Only exceptions thrown while obtaining
				// the Task reach the catch below; a fault raised inside the returned Task is not
				// retried here.
				return (Task<VerifierAuthentificationResponse>)this.CallMethod(typeof(TransitionVersPlateformeSoapV1), "VerifierAuthentificationAsync", requestParameter);
				}
				catch (Exception ex)
				{
					if (this.OnExceptionCall(ex, retryCount))
					{
						retryCount++;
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
			// Runs as soon as the Task is returned, which can be before the remote operation
			// completes.
			this.AfterCall("VerifierAuthentificationAsync");
		}
	}
	/// <summary>
	/// Operation ControlerDossierPourTransitionVersPlateforme proxy
	/// </summary>
	[DebuggerStepThroughAttribute()]
	public virtual ControlerDossierPourTransitionVersPlateformeResponse ControlerDossierPourTransitionVersPlateforme(ControlerDossierPourTransitionVersPlateformeRequest request) {
		// Same sequence as VerifierAuthentification, with
		// ControlerDossierPourTransitionVersPlateforme as the name given to the hooks and to
		// CallMethod.
		this.BeforeCall("ControlerDossierPourTransitionVersPlateforme");
		int retryCount = 0;
		try
		{
			while (true)
			{
				try
				{
		// Creating call parameters
		SingleChannelCallParameter requestParameter = new SingleChannelCallParameter(request, typeof(ControlerDossierPourTransitionVersPlateformeRequest), SingleChannelCallParameterModifier.None);
		
				// A new SingleChannelCallParameter is built on every attempt, typed with the
				// request class declared by the contract.
				return (ControlerDossierPourTransitionVersPlateformeResponse)this.CallMethod(typeof(TransitionVersPlateformeSoapV1), "ControlerDossierPourTransitionVersPlateforme", requestParameter);
				}
				catch (Exception ex)
				{
					// If OnExceptionCall returns true, the same request object is sent again
					// unchanged.
					if (this.OnExceptionCall(ex, retryCount))
					{
						retryCount++;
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
			this.AfterCall("ControlerDossierPourTransitionVersPlateforme");
		}
	}
	/// <summary>
	/// Asynchronous operation ControlerDossierPourTransitionVersPlateformeAsync proxy
	/// </summary>
	[DebuggerStepThroughAttribute()]
	public virtual Task<ControlerDossierPourTransitionVersPlateformeResponse> ControlerDossierPourTransitionVersPlateformeAsync(ControlerDossierPourTransitionVersPlateformeRequest request) {
		// The Async suffix belongs to the operation name used here and in the call below.
		this.BeforeCall("ControlerDossierPourTransitionVersPlateformeAsync");
		int retryCount = 0;
		try
		{
			while (true)
			{
				try
				{
		// Creating call parameters
		SingleChannelCallParameter requestParameter = new SingleChannelCallParameter(request, typeof(ControlerDossierPourTransitionVersPlateformeRequest), SingleChannelCallParameterModifier.None);
		
				// The cast applies to the Task, not to its eventual result, so waiting on the Task
				// is left to the caller.
				return (Task<ControlerDossierPourTransitionVersPlateformeResponse>)this.CallMethod(typeof(TransitionVersPlateformeSoapV1), "ControlerDossierPourTransitionVersPlateformeAsync", requestParameter);
				}
				catch (Exception ex)
				{
					if (this.OnExceptionCall(ex, retryCount))
					{
						retryCount++;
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
			this.AfterCall("ControlerDossierPourTransitionVersPlateformeAsync");
		}
	}
	/// <summary>
	/// Operation InitialiserTransitionVersPlateforme proxy
	/// </summary>
	[DebuggerStepThroughAttribute()]
	public virtual InitialiserTransitionVersPlateformeResponse InitialiserTransitionVersPlateforme(InitialiserTransitionVersPlateformeRequest request) {
		// Nothing is sent if this hook throws, and no retry applies to it.
		this.BeforeCall("InitialiserTransitionVersPlateforme");
		int retryCount = 0;
		try
		{
			while (true)
			{
				try
				{
		// Creating call parameters
		SingleChannelCallParameter requestParameter = new SingleChannelCallParameter(request, typeof(InitialiserTransitionVersPlateformeRequest), SingleChannelCallParameterModifier.None);
		
				// The result is returned as the response object produced by CallMethod, after the
				// cast.
				return (InitialiserTransitionVersPlateformeResponse)this.CallMethod(typeof(TransitionVersPlateformeSoapV1), "InitialiserTransitionVersPlateforme", requestParameter);
				}
				catch (Exception ex)
				{
					// Every exception type is handed to OnExceptionCall, which is the only place
					// that separates retryable failures from final ones.
					if (this.OnExceptionCall(ex, retryCount))
					{
						retryCount++;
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
			this.AfterCall("InitialiserTransitionVersPlateforme");
		}
	}
	/// <summary>
	/// Asynchronous operation InitialiserTransitionVersPlateformeAsync proxy
	/// </summary>
	[DebuggerStepThroughAttribute()]
	public virtual Task<InitialiserTransitionVersPlateformeResponse> InitialiserTransitionVersPlateformeAsync(InitialiserTransitionVersPlateformeRequest request) {
		// Named with the Async suffix so that it pairs with AfterCall at the end of this method.
		this.BeforeCall("InitialiserTransitionVersPlateformeAsync");
		int retryCount = 0;
		try
		{
			while (true)
			{
				try
				{
		// Creating call parameters
		SingleChannelCallParameter requestParameter = new SingleChannelCallParameter(request, typeof(InitialiserTransitionVersPlateformeRequest), SingleChannelCallParameterModifier.None);
		
				// The retry loop covers the synchronous dispatch that produces the Task, not the
				// Task's later completion.
				return (Task<InitialiserTransitionVersPlateformeResponse>)this.CallMethod(typeof(TransitionVersPlateformeSoapV1), "InitialiserTransitionVersPlateformeAsync", requestParameter);
				}
				catch (Exception ex)
				{
					if (this.OnExceptionCall(ex, retryCount))
					{
						retryCount++;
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
			this.AfterCall("InitialiserTransitionVersPlateformeAsync");
		}
	}
	/// <summary>
	/// Operation ObtenirInitialisationTransitionVersPlateforme proxy
	/// </summary>
	[DebuggerStepThroughAttribute()]
	public virtual ObtenirInitialisationTransitionVersPlateformeResponse ObtenirInitialisationTransitionVersPlateforme(ObtenirInitialisationTransitionVersPlateformeRequest request) {
		// Same before, retry and after sequence as the other operations of this contract.
		this.BeforeCall("ObtenirInitialisationTransitionVersPlateforme");
		int retryCount = 0;
		try
		{
			while (true)
			{
				try
				{
		// Creating call parameters
		SingleChannelCallParameter requestParameter = new SingleChannelCallParameter(request, typeof(ObtenirInitialisationTransitionVersPlateformeRequest), SingleChannelCallParameterModifier.None);
		
				// The name and the contract type together select the operation that CallMethod
				// invokes.
				return (ObtenirInitialisationTransitionVersPlateformeResponse)this.CallMethod(typeof(TransitionVersPlateformeSoapV1), "ObtenirInitialisationTransitionVersPlateforme", requestParameter);
				}
				catch (Exception ex)
				{
					// retryCount grows by one on each accepted retry, so OnExceptionCall sees 0,
					// 1, 2 and so on across successive failures.
					if (this.OnExceptionCall(ex, retryCount))
					{
						retryCount++;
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
			this.AfterCall("ObtenirInitialisationTransitionVersPlateforme");
		}
	}
	/// <summary>
	/// Asynchronous operation ObtenirInitialisationTransitionVersPlateformeAsync proxy
	/// </summary>
	[DebuggerStepThroughAttribute()]
	public virtual Task<ObtenirInitialisationTransitionVersPlateformeResponse> ObtenirInitialisationTransitionVersPlateformeAsync(ObtenirInitialisationTransitionVersPlateformeRequest request) {
		// The hook name must stay identical to the one passed to AfterCall below.
		this.BeforeCall("ObtenirInitialisationTransitionVersPlateformeAsync");
		int retryCount = 0;
		try
		{
			while (true)
			{
				try
				{
		// Creating call parameters
		SingleChannelCallParameter requestParameter = new SingleChannelCallParameter(request, typeof(ObtenirInitialisationTransitionVersPlateformeRequest), SingleChannelCallParameterModifier.None);
		
				// A faulted Task comes back as a normal return value and does not pass through
				// OnExceptionCall.
				return (Task<ObtenirInitialisationTransitionVersPlateformeResponse>)this.CallMethod(typeof(TransitionVersPlateformeSoapV1), "ObtenirInitialisationTransitionVersPlateformeAsync", requestParameter);
				}
				catch (Exception ex)
				{
					if (this.OnExceptionCall(ex, retryCount))
					{
						retryCount++;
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
			this.AfterCall("ObtenirInitialisationTransitionVersPlateformeAsync");
		}
	}
	/// <summary>
	/// Operation ValiderTransitionVersPlateforme proxy
	/// </summary>
	[DebuggerStepThroughAttribute()]
	public virtual ValiderTransitionVersPlateformeResponse ValiderTransitionVersPlateforme(ValiderTransitionVersPlateformeRequest request) {
		// Opens the same call sequence for ValiderTransitionVersPlateforme.
		this.BeforeCall("ValiderTransitionVersPlateforme");
		int retryCount = 0;
		try
		{
			while (true)
			{
				try
				{
		// Creating call parameters
		SingleChannelCallParameter requestParameter = new SingleChannelCallParameter(request, typeof(ValiderTransitionVersPlateformeRequest), SingleChannelCallParameterModifier.None);
		
				// The cast fails inside the try if CallMethod returns anything other than this
				// response type.
				return (ValiderTransitionVersPlateformeResponse)this.CallMethod(typeof(TransitionVersPlateformeSoapV1), "ValiderTransitionVersPlateforme", requestParameter);
				}
				catch (Exception ex)
				{
					// A false result ends the loop through the rethrow, and the finally below
					// still runs.
					if (this.OnExceptionCall(ex, retryCount))
					{
						retryCount++;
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
			this.AfterCall("ValiderTransitionVersPlateforme");
		}
	}
	/// <summary>
	/// Asynchronous operation ValiderTransitionVersPlateformeAsync proxy
	/// </summary>
	[DebuggerStepThroughAttribute()]
	public virtual Task<ValiderTransitionVersPlateformeResponse> ValiderTransitionVersPlateformeAsync(ValiderTransitionVersPlateformeRequest request) {
		// This is paired with the AfterCall in the finally of this method.
		this.BeforeCall("ValiderTransitionVersPlateformeAsync");
		int retryCount = 0;
		try
		{
			while (true)
			{
				try
				{
		// Creating call parameters
		SingleChannelCallParameter requestParameter = new SingleChannelCallParameter(request, typeof(ValiderTransitionVersPlateformeRequest), SingleChannelCallParameterModifier.None);
		
				// The request is wrapped and dispatched under the Async operation name, and the
				// Task is returned uncompleted to the caller.
				return (Task<ValiderTransitionVersPlateformeResponse>)this.CallMethod(typeof(TransitionVersPlateformeSoapV1), "ValiderTransitionVersPlateformeAsync", requestParameter);
				}
				catch (Exception ex)
				{
					if (this.OnExceptionCall(ex, retryCount))
					{
						retryCount++;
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
			this.AfterCall("ValiderTransitionVersPlateformeAsync");
		}
	}
	/// <summary>
	/// Operation ObtenirValidationTransitionVersPlateforme proxy
	/// </summary>
	[DebuggerStepThroughAttribute()]
	public virtual ObtenirValidationTransitionVersPlateformeResponse ObtenirValidationTransitionVersPlateforme(ObtenirValidationTransitionVersPlateformeRequest request) {
		// Last operation pair of the contract; it follows the same sequence as the others.
		this.BeforeCall("ObtenirValidationTransitionVersPlateforme");
		int retryCount = 0;
		try
		{
			while (true)
			{
				try
				{
		// Creating call parameters
		SingleChannelCallParameter requestParameter = new SingleChannelCallParameter(request, typeof(ObtenirValidationTransitionVersPlateformeRequest), SingleChannelCallParameterModifier.None);
		
				// The request and response types are those declared by
				// TransitionVersPlateformeSoapV1 for this operation.
				return (ObtenirValidationTransitionVersPlateformeResponse)this.CallMethod(typeof(TransitionVersPlateformeSoapV1), "ObtenirValidationTransitionVersPlateforme", requestParameter);
				}
				catch (Exception ex)
				{
					// On a retry, control falls back to the top of the while loop and builds a new
					// parameter.
					if (this.OnExceptionCall(ex, retryCount))
					{
						retryCount++;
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
			this.AfterCall("ObtenirValidationTransitionVersPlateforme");
		}
	}
	/// <summary>
	/// Asynchronous operation ObtenirValidationTransitionVersPlateformeAsync proxy
	/// </summary>
	[DebuggerStepThroughAttribute()]
	public virtual Task<ObtenirValidationTransitionVersPlateformeResponse> ObtenirValidationTransitionVersPlateformeAsync(ObtenirValidationTransitionVersPlateformeRequest request) {
		// This hook runs before any attempt and only once per call.
		this.BeforeCall("ObtenirValidationTransitionVersPlateformeAsync");
		int retryCount = 0;
		try
		{
			while (true)
			{
				try
				{
		// Creating call parameters
		SingleChannelCallParameter requestParameter = new SingleChannelCallParameter(request, typeof(ObtenirValidationTransitionVersPlateformeRequest), SingleChannelCallParameterModifier.None);
		
				// Exceptions that surface when the caller awaits this Task are outside this retry
				// loop.
				return (Task<ObtenirValidationTransitionVersPlateformeResponse>)this.CallMethod(typeof(TransitionVersPlateformeSoapV1), "ObtenirValidationTransitionVersPlateformeAsync", requestParameter);
				}
				catch (Exception ex)
				{
					if (this.OnExceptionCall(ex, retryCount))
					{
						retryCount++;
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
			// Runs once the Task has been handed back, whatever its later outcome.
			this.AfterCall("ObtenirValidationTransitionVersPlateformeAsync");
		}
	}
	}
}
