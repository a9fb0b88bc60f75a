/*
 * Wraps each operation of the transition service contract in adapters that bracket the call with
 * hooks and retry it on failure. TransitionVersPlateformeSoapV1Dynamic_ForWCF_Adapter implements
 * TransitionVersPlateformeSoapV1 on top of a ServiceProxyBase of the Dynamic_ForWCF contract, and
 * TransitionVersPlateformeSoapV1_Adapter does the reverse on a StandardServiceStubBase. Every
 * method follows one path: BeforeCall with its own name, then a call to base.InnerInterface. On
 * each exception, OnExceptionCall gets a counter that starts at zero and decides whether to retry.
 * AfterCall runs in a finally block. The adapters hold no fields of their own; the inner object,
 * the hooks and the retry decision are all base-class members.
 */
namespace Lanlavik.Compta.ComptaGenerale.Echanges.Plateforme.EchangesFichiers.CynebexCompta
{
    using Lanlavik.ServiceModel;
    using Lanlavik.ServiceModel.Framework;
    using Lanlavik.ServiceModel.Runtime;
    using Lanlavik.ServiceModel.Runtime.Proxies;
    using System;
    using System.ServiceModel;
    using global::System.Threading.Tasks;
    using Lanlavik.Compta.ComptaGenerale.Echanges.Plateforme.EchangesFichiers.CynebexCompta;
    
    /// <summary>
    /// Exposes TransitionVersPlateformeSoapV1 to callers and sends each call on to
    /// base.InnerInterface, which ServiceProxyBase provides for the Dynamic_ForWCF contract. Its
    /// twelve methods form six operations, each with a synchronous form and an Async form. Every
    /// method is virtual, so a subclass can override one operation and leave the others unchanged.
    /// </summary>
    public class TransitionVersPlateformeSoapV1Dynamic_ForWCF_Adapter : ServiceProxyBase<TransitionVersPlateformeSoapV1Dynamic_ForWCF>, TransitionVersPlateformeSoapV1
    {

		/// <summary>
		/// Hands the endpoint configuration name, the WCF configuration file, the client context
		/// and the service provider straight to ServiceProxyBase. The constructor body is empty, so
		/// the base decides everything these values drive.
		/// </summary>
		public TransitionVersPlateformeSoapV1Dynamic_ForWCF_Adapter(string endpointConfigurationName, String wcfFileConfig, ClientContextBase context, ServiceProvider serviceProvider) : base (endpointConfigurationName, wcfFileConfig, context, serviceProvider)
		{
		}
			


        /// <summary>
        /// Calls VerifierAuthentification on the inner interface and returns its response
        /// unchanged; the request goes through as given, with no copy or check here.
        /// </summary>
        public virtual VerifierAuthentificationResponse VerifierAuthentification(VerifierAuthentificationRequest request)
        {
            // Runs once per call before the first attempt, however many retries follow. The string
            // is the method's own name, so the base can tell this operation apart from others and
            // from its Async twin.
            base.BeforeCall("VerifierAuthentification");
            try
            {
                // Counts failed attempts so far and is passed to OnExceptionCall. For example, if
                // the first two attempts throw and the handler accepts both, it sees 0 and then 1;
                // a successful third attempt then returns with num1 at 2.
                int num1 = 0;
                // Leaves only by returning a response or by rethrowing. The loop sets no limit
                // itself, so the number of retries depends entirely on when OnExceptionCall
                // returns false.
                while (true)
                {
                    try
                    {
                        // Each retry passes the same request object again, so any change the inner
                        // call makes to it carries into the next attempt.
                        return base.InnerInterface.VerifierAuthentification(request);
                    }
                    catch (global::System.Exception exception)
					 {
						// Catches every exception type and gives it to the base together with the
						// attempt count; true means try again, false means give up.
						if (base.OnExceptionCall(exception, num1))
						{
							++num1;
						}
						else
						{
							// A bare throw rethrows the original exception with its stack trace,
							// so the caller sees the inner failure and not one raised by the
							// adapter.
							throw;
						}
					}
                }
            }
            finally
            {
                // Runs once per call, after the final success or the final rethrow, so BeforeCall
                // and AfterCall stay paired even across several retries.
                base.AfterCall("VerifierAuthentification");
            }
        }



		/// <summary>
		/// Starts the asynchronous operation and returns its Task without awaiting it. Only
		/// exceptions thrown while the Task is being obtained reach the retry logic. A failure
		/// reported later through the Task goes to whoever awaits it and is never retried here.
		/// </summary>
		public virtual global::System.Threading.Tasks.Task<VerifierAuthentificationResponse> VerifierAuthentificationAsync(VerifierAuthentificationRequest request)
		{
            base.BeforeCall("VerifierAuthentificationAsync");
            try
            {
                int num1 = 0;
                while (true)
                {
                    try
                    {
						// Returning the Task ends the loop at once, which is why retries can cover
						// only a synchronous throw at the start of the call.
						return base.InnerInterface.VerifierAuthentificationAsync(request);
                    }
                    catch (global::System.Exception exception)
					 {
						if (base.OnExceptionCall(exception, num1))
						{
							++num1;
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
                // Fires as soon as the Task is handed back, which can be before the remote
                // operation finishes, so here AfterCall does not mark completion of the Async
                // call.
                base.AfterCall("VerifierAuthentificationAsync");
            }
        }




        /// <summary>
        /// Same path as VerifierAuthentification: hooks named after this method, the retry loop,
        /// and the inner response returned unchanged.
        /// </summary>
        public virtual ControlerDossierPourTransitionVersPlateformeResponse ControlerDossierPourTransitionVersPlateforme(ControlerDossierPourTransitionVersPlateformeRequest request)
        {
            base.BeforeCall("ControlerDossierPourTransitionVersPlateforme");
            try
            {
                int num1 = 0;
                while (true)
                {
                    try
                    {
                        return base.InnerInterface.ControlerDossierPourTransitionVersPlateforme(request);
                    }
                    catch (global::System.Exception exception)
					 {
						if (base.OnExceptionCall(exception, num1))
						{
							++num1;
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
                base.AfterCall("ControlerDossierPourTransitionVersPlateforme");
            }
        }



		public virtual global::System.Threading.Tasks.Task<ControlerDossierPourTransitionVersPlateformeResponse> ControlerDossierPourTransitionVersPlateformeAsync(ControlerDossierPourTransitionVersPlateformeRequest request)
		{
            base.BeforeCall("ControlerDossierPourTransitionVersPlateformeAsync");
            try
            {
                // A fresh counter for each call means retry counts never carry over between
                // separate calls, even on the same adapter instance.
                int num1 = 0;
                while (true)
                {
                    try
                    {
						return base.InnerInterface.ControlerDossierPourTransitionVersPlateformeAsync(request);
                    }
                    catch (global::System.Exception exception)
					 {
						if (base.OnExceptionCall(exception, num1))
						{
							++num1;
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
                base.AfterCall("ControlerDossierPourTransitionVersPlateformeAsync");
            }
        }




        /// <summary>
        /// Forwards InitialiserTransitionVersPlateforme unchanged. The adapter enforces no order
        /// between this call and the Obtenir or Valider operations, so any required sequence must
        /// be kept outside this class.
        /// </summary>
        public virtual InitialiserTransitionVersPlateformeResponse InitialiserTransitionVersPlateforme(InitialiserTransitionVersPlateformeRequest request)
        {
            base.BeforeCall("InitialiserTransitionVersPlateforme");
            try
            {
                int num1 = 0;
                while (true)
                {
                    try
                    {
                        return base.InnerInterface.InitialiserTransitionVersPlateforme(request);
                    }
                    catch (global::System.Exception exception)
					 {
						if (base.OnExceptionCall(exception, num1))
						{
							++num1;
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
                // The name given to AfterCall matches the one given to BeforeCall. Renaming the
                // method means updating both strings, or the base hooks will receive names that no
                // longer match.
                base.AfterCall("InitialiserTransitionVersPlateforme");
            }
        }



		/// <summary>
		/// Task-returning twin of InitialiserTransitionVersPlateforme. Its hook strings carry the
		/// Async suffix, so hooks keyed by name see the two forms as separate operations.
		/// </summary>
		public virtual global::System.Threading.Tasks.Task<InitialiserTransitionVersPlateformeResponse> InitialiserTransitionVersPlateformeAsync(InitialiserTransitionVersPlateformeRequest request)
		{
            base.BeforeCall("InitialiserTransitionVersPlateformeAsync");
            try
            {
                int num1 = 0;
                while (true)
                {
                    try
                    {
						return base.InnerInterface.InitialiserTransitionVersPlateformeAsync(request);
                    }
                    catch (global::System.Exception exception)
					 {
						if (base.OnExceptionCall(exception, num1))
						{
							++num1;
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
                base.AfterCall("InitialiserTransitionVersPlateformeAsync");
            }
        }




        /// <summary>
        /// Forwards ObtenirInitialisationTransitionVersPlateforme; whatever the inner call returns,
        /// null included, goes back to the caller as is.
        /// </summary>
        public virtual ObtenirInitialisationTransitionVersPlateformeResponse ObtenirInitialisationTransitionVersPlateforme(ObtenirInitialisationTransitionVersPlateformeRequest request)
        {
            base.BeforeCall("ObtenirInitialisationTransitionVersPlateforme");
            try
            {
                int num1 = 0;
                while (true)
                {
                    try
                    {
                        return base.InnerInterface.ObtenirInitialisationTransitionVersPlateforme(request);
                    }
                    catch (global::System.Exception exception)
					 {
						// If OnExceptionCall throws, that exception is not caught here. It
						// replaces the original one and still passes through the finally block.
						if (base.OnExceptionCall(exception, num1))
						{
							++num1;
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
                base.AfterCall("ObtenirInitialisationTransitionVersPlateforme");
            }
        }



		/// <summary>
		/// Returns the inner Task object itself rather than a wrapped one, so the faults and
		/// cancellation the caller observes are exactly those of the inner operation.
		/// </summary>
		public virtual global::System.Threading.Tasks.Task<ObtenirInitialisationTransitionVersPlateformeResponse> ObtenirInitialisationTransitionVersPlateformeAsync(ObtenirInitialisationTransitionVersPlateformeRequest request)
		{
            base.BeforeCall("ObtenirInitialisationTransitionVersPlateformeAsync");
            try
            {
                int num1 = 0;
                while (true)
                {
                    try
                    {
						return base.InnerInterface.ObtenirInitialisationTransitionVersPlateformeAsync(request);
                    }
                    catch (global::System.Exception exception)
					 {
						if (base.OnExceptionCall(exception, num1))
						{
							++num1;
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
                base.AfterCall("ObtenirInitialisationTransitionVersPlateformeAsync");
            }
        }




        /// <summary>
        /// Forwards ValiderTransitionVersPlateforme. After a failure the loop may send the same
        /// request again, and only OnExceptionCall decides whether that happens.
        /// </summary>
        public virtual ValiderTransitionVersPlateformeResponse ValiderTransitionVersPlateforme(ValiderTransitionVersPlateformeRequest request)
        {
            base.BeforeCall("ValiderTransitionVersPlateforme");
            try
            {
                int num1 = 0;
                while (true)
                {
                    try
                    {
                        return base.InnerInterface.ValiderTransitionVersPlateforme(request);
                    }
                    catch (global::System.Exception exception)
					 {
						if (base.OnExceptionCall(exception, num1))
						{
							++num1;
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
                base.AfterCall("ValiderTransitionVersPlateforme");
            }
        }



		public virtual global::System.Threading.Tasks.Task<ValiderTransitionVersPlateformeResponse> ValiderTransitionVersPlateformeAsync(ValiderTransitionVersPlateformeRequest request)
		{
            base.BeforeCall("ValiderTransitionVersPlateformeAsync");
            try
            {
                int num1 = 0;
                while (true)
                {
                    try
                    {
						// As in the other Async methods, success means the Task was obtained, not
						// that the validation finished.
						return base.InnerInterface.ValiderTransitionVersPlateformeAsync(request);
                    }
                    catch (global::System.Exception exception)
					 {
						if (base.OnExceptionCall(exception, num1))
						{
							++num1;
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
                base.AfterCall("ValiderTransitionVersPlateformeAsync");
            }
        }




        /// <summary>
        /// Forwards ObtenirValidationTransitionVersPlateforme with the same bracketing and retry;
        /// the response type is the contract's own and is not altered.
        /// </summary>
        public virtual ObtenirValidationTransitionVersPlateformeResponse ObtenirValidationTransitionVersPlateforme(ObtenirValidationTransitionVersPlateformeRequest request)
        {
            base.BeforeCall("ObtenirValidationTransitionVersPlateforme");
            try
            {
                int num1 = 0;
                while (true)
                {
                    try
                    {
                        return base.InnerInterface.ObtenirValidationTransitionVersPlateforme(request);
                    }
                    catch (global::System.Exception exception)
					 {
						// The exception object goes to the base unchanged, so the retry decision
						// can depend on its type and message as well as on num1.
						if (base.OnExceptionCall(exception, num1))
						{
							++num1;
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
                base.AfterCall("ObtenirValidationTransitionVersPlateforme");
            }
        }



		public virtual global::System.Threading.Tasks.Task<ObtenirValidationTransitionVersPlateformeResponse> ObtenirValidationTransitionVersPlateformeAsync(ObtenirValidationTransitionVersPlateformeRequest request)
		{
            base.BeforeCall("ObtenirValidationTransitionVersPlateformeAsync");
            try
            {
                int num1 = 0;
                while (true)
                {
                    try
                    {
						// Last Async forward of this adapter; the Task comes from the inner
						// interface and is returned untouched.
						return base.InnerInterface.ObtenirValidationTransitionVersPlateformeAsync(request);
                    }
                    catch (global::System.Exception exception)
					 {
						if (base.OnExceptionCall(exception, num1))
						{
							++num1;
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
                base.AfterCall("ObtenirValidationTransitionVersPlateformeAsync");
            }
        }


	}
}



namespace Lanlavik.Compta.ComptaGenerale.Echanges.Plateforme.EchangesFichiers.CynebexCompta
{
    using Lanlavik.ServiceModel;
    using Lanlavik.ServiceModel.Framework;
    using Lanlavik.ServiceModel.Runtime;
    using Lanlavik.ServiceModel.Runtime.Proxies;
    using System;
    using System.ServiceModel;
    using global::System.Threading.Tasks;
    using Lanlavik.Compta.ComptaGenerale.Echanges.Plateforme.EchangesFichiers.CynebexCompta;
    
    /// <summary>
    /// Works in the opposite direction from the first adapter. It derives from
    /// StandardServiceStubBase over TransitionVersPlateformeSoapV1 and presents that contract as
    /// TransitionVersPlateformeSoapV1Dynamic_ForWCF, with the same hooks and retry loop. It
    /// declares no constructor, so it gets the default one, which calls the base's parameterless
    /// constructor; the stub base decides how InnerInterface is set.
    /// </summary>
    public class TransitionVersPlateformeSoapV1_Adapter : StandardServiceStubBase<TransitionVersPlateformeSoapV1>, TransitionVersPlateformeSoapV1Dynamic_ForWCF
    {

        /// <summary>
        /// Uses the same request and response types as the other adapter, so nothing is converted
        /// in either direction; each object passes straight through.
        /// </summary>
        public virtual VerifierAuthentificationResponse VerifierAuthentification(VerifierAuthentificationRequest request)
        {
            base.BeforeCall("VerifierAuthentification");
            try
            {
                int num1 = 0;
                while (true)
                {
                    try
                    {
                        return base.InnerInterface.VerifierAuthentification(request);
                    }
                    catch (global::System.Exception exception)
					 {
						// Hooks and retry decisions here come from StandardServiceStubBase rather
						// than ServiceProxyBase, so this adapter follows whatever policy the stub
						// base applies.
						if (base.OnExceptionCall(exception, num1))
						{
							++num1;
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
                // Closes the call even when OnExceptionCall gave up and the exception is on its
                // way out.
                base.AfterCall("VerifierAuthentification");
            }
        }



		/// <summary>
		/// Async pass-through on the stub side. Here too, only a throw while the call is starting
		/// can be retried.
		/// </summary>
		public virtual global::System.Threading.Tasks.Task<VerifierAuthentificationResponse> VerifierAuthentificationAsync(VerifierAuthentificationRequest request)
		{
            base.BeforeCall("VerifierAuthentificationAsync");
            try
            {
                int num1 = 0;
                while (true)
                {
                    try
                    {
						return base.InnerInterface.VerifierAuthentificationAsync(request);
                    }
                    catch (global::System.Exception exception)
					 {
						if (base.OnExceptionCall(exception, num1))
						{
							++num1;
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
                base.AfterCall("VerifierAuthentificationAsync");
            }
        }




        /// <summary>
        /// Forwards ControlerDossierPourTransitionVersPlateforme to the inner object with one
        /// BeforeCall before the first attempt and one AfterCall after the last.
        /// </summary>
        public virtual ControlerDossierPourTransitionVersPlateformeResponse ControlerDossierPourTransitionVersPlateforme(ControlerDossierPourTransitionVersPlateformeRequest request)
        {
            base.BeforeCall("ControlerDossierPourTransitionVersPlateforme");
            try
            {
                int num1 = 0;
                while (true)
                {
                    try
                    {
                        return base.InnerInterface.ControlerDossierPourTransitionVersPlateforme(request);
                    }
                    catch (global::System.Exception exception)
					 {
						if (base.OnExceptionCall(exception, num1))
						{
							++num1;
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
                base.AfterCall("ControlerDossierPourTransitionVersPlateforme");
            }
        }



		public virtual global::System.Threading.Tasks.Task<ControlerDossierPourTransitionVersPlateformeResponse> ControlerDossierPourTransitionVersPlateformeAsync(ControlerDossierPourTransitionVersPlateformeRequest request)
		{
            base.BeforeCall("ControlerDossierPourTransitionVersPlateformeAsync");
            try
            {
                // The counter starts at zero on every call, so the first failure of any call is
                // always reported as attempt 0.
                int num1 = 0;
                while (true)
                {
                    try
                    {
						return base.InnerInterface.ControlerDossierPourTransitionVersPlateformeAsync(request);
                    }
                    catch (global::System.Exception exception)
					 {
						if (base.OnExceptionCall(exception, num1))
						{
							++num1;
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
                base.AfterCall("ControlerDossierPourTransitionVersPlateformeAsync");
            }
        }




        /// <summary>
        /// Forwards InitialiserTransitionVersPlateforme. Because the method is virtual, a subclass
        /// can add checks around the call and still use this retry loop through base.
        /// </summary>
        public virtual InitialiserTransitionVersPlateformeResponse InitialiserTransitionVersPlateforme(InitialiserTransitionVersPlateformeRequest request)
        {
            base.BeforeCall("InitialiserTransitionVersPlateforme");
            try
            {
                int num1 = 0;
                while (true)
                {
                    try
                    {
                        return base.InnerInterface.InitialiserTransitionVersPlateforme(request);
                    }
                    catch (global::System.Exception exception)
					 {
						if (base.OnExceptionCall(exception, num1))
						{
							++num1;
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
                base.AfterCall("InitialiserTransitionVersPlateforme");
            }
        }



		/// <summary>
		/// The Task from the inner object reaches the caller unchanged. An exception thrown before
		/// the Task exists may be retried; a faulted Task is not.
		/// </summary>
		public virtual global::System.Threading.Tasks.Task<InitialiserTransitionVersPlateformeResponse> InitialiserTransitionVersPlateformeAsync(InitialiserTransitionVersPlateformeRequest request)
		{
            base.BeforeCall("InitialiserTransitionVersPlateformeAsync");
            try
            {
                int num1 = 0;
                while (true)
                {
                    try
                    {
						return base.InnerInterface.InitialiserTransitionVersPlateformeAsync(request);
                    }
                    catch (global::System.Exception exception)
					 {
						if (base.OnExceptionCall(exception, num1))
						{
							++num1;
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
                base.AfterCall("InitialiserTransitionVersPlateformeAsync");
            }
        }




        /// <summary>
        /// Forwards ObtenirInitialisationTransitionVersPlateforme under the hook name given in the
        /// strings below.
        /// </summary>
        public virtual ObtenirInitialisationTransitionVersPlateformeResponse ObtenirInitialisationTransitionVersPlateforme(ObtenirInitialisationTransitionVersPlateformeRequest request)
        {
            base.BeforeCall("ObtenirInitialisationTransitionVersPlateforme");
            try
            {
                int num1 = 0;
                while (true)
                {
                    try
                    {
                        return base.InnerInterface.ObtenirInitialisationTransitionVersPlateforme(request);
                    }
                    catch (global::System.Exception exception)
					 {
						if (base.OnExceptionCall(exception, num1))
						{
							++num1;
						}
						else
						{
							// Rethrowing here skips every later attempt; the finally block still
							// runs AfterCall.
							throw;
						}
					}
                }
            }
            finally
            {
                base.AfterCall("ObtenirInitialisationTransitionVersPlateforme");
            }
        }



		/// <summary>
		/// The Async suffix in the hook strings keeps this form distinct from the synchronous one
		/// for the base hooks.
		/// </summary>
		public virtual global::System.Threading.Tasks.Task<ObtenirInitialisationTransitionVersPlateformeResponse> ObtenirInitialisationTransitionVersPlateformeAsync(ObtenirInitialisationTransitionVersPlateformeRequest request)
		{
            base.BeforeCall("ObtenirInitialisationTransitionVersPlateformeAsync");
            try
            {
                int num1 = 0;
                while (true)
                {
                    try
                    {
						return base.InnerInterface.ObtenirInitialisationTransitionVersPlateformeAsync(request);
                    }
                    catch (global::System.Exception exception)
					 {
						if (base.OnExceptionCall(exception, num1))
						{
							++num1;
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
                base.AfterCall("ObtenirInitialisationTransitionVersPlateformeAsync");
            }
        }




        /// <summary>
        /// Forwards ValiderTransitionVersPlateforme; a retry sends the same request object again,
        /// with no change made between attempts.
        /// </summary>
        public virtual ValiderTransitionVersPlateformeResponse ValiderTransitionVersPlateforme(ValiderTransitionVersPlateformeRequest request)
        {
            base.BeforeCall("ValiderTransitionVersPlateforme");
            try
            {
                int num1 = 0;
                while (true)
                {
                    try
                    {
                        return base.InnerInterface.ValiderTransitionVersPlateforme(request);
                    }
                    catch (global::System.Exception exception)
					 {
						if (base.OnExceptionCall(exception, num1))
						{
							++num1;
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
                base.AfterCall("ValiderTransitionVersPlateforme");
            }
        }



		/// <summary>
		/// Returns as soon as the inner method hands back a Task, so the hooks bracket only the
		/// start of the validation.
		/// </summary>
		public virtual global::System.Threading.Tasks.Task<ValiderTransitionVersPlateformeResponse> ValiderTransitionVersPlateformeAsync(ValiderTransitionVersPlateformeRequest request)
		{
            base.BeforeCall("ValiderTransitionVersPlateformeAsync");
            try
            {
                int num1 = 0;
                while (true)
                {
                    try
                    {
						return base.InnerInterface.ValiderTransitionVersPlateformeAsync(request);
                    }
                    catch (global::System.Exception exception)
					 {
						if (base.OnExceptionCall(exception, num1))
						{
							++num1;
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
                base.AfterCall("ValiderTransitionVersPlateformeAsync");
            }
        }




        /// <summary>
        /// Forwards ObtenirValidationTransitionVersPlateforme and returns the inner response as it
        /// is.
        /// </summary>
        public virtual ObtenirValidationTransitionVersPlateformeResponse ObtenirValidationTransitionVersPlateforme(ObtenirValidationTransitionVersPlateformeRequest request)
        {
            base.BeforeCall("ObtenirValidationTransitionVersPlateforme");
            try
            {
                int num1 = 0;
                while (true)
                {
                    try
                    {
                        return base.InnerInterface.ObtenirValidationTransitionVersPlateforme(request);
                    }
                    catch (global::System.Exception exception)
					 {
						if (base.OnExceptionCall(exception, num1))
						{
							++num1;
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
                base.AfterCall("ObtenirValidationTransitionVersPlateforme");
            }
        }



		/// <summary>
		/// Last Async forward of the stub adapter; like the others, it never awaits the Task it
		/// returns.
		/// </summary>
		public virtual global::System.Threading.Tasks.Task<ObtenirValidationTransitionVersPlateformeResponse> ObtenirValidationTransitionVersPlateformeAsync(ObtenirValidationTransitionVersPlateformeRequest request)
		{
            base.BeforeCall("ObtenirValidationTransitionVersPlateformeAsync");
            try
            {
                int num1 = 0;
                while (true)
                {
                    try
                    {
						return base.InnerInterface.ObtenirValidationTransitionVersPlateformeAsync(request);
                    }
                    catch (global::System.Exception exception)
					 {
						if (base.OnExceptionCall(exception, num1))
						{
							++num1;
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
                // Runs in finally like every AfterCall here, so it fires whether the call returned
                // a Task or rethrew.
                base.AfterCall("ObtenirValidationTransitionVersPlateformeAsync");
            }
        }


	}
}
