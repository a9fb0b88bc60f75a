/*
 * Wraps the auditeur SOAP contract in three client layers. All of them run each operation through
 * the same guard: a BeforeCall hook, then a loop that retries the call while OnExceptionCall
 * returns true for the current failure count, then an AfterCall hook in a finally block.
 * wsAuditeurSoapV12Dynamic_ForWCF_Adapter exposes wsAuditeurSoapV12 on top of an inner
 * wsAuditeurSoapV12Dynamic_ForWCF, and wsAuditeurSoapV12_Adapter does the reverse.
 * wsAuditeurSoapV12_Proxy also exposes wsAuditeurSoapV12, but it has no inner interface: it packs
 * the request into a SingleChannelCallParameter and dispatches by method name through CallMethod.
 * Each class covers three operations in synchronous and Task-returning forms, and the hook names
 * are the method names, so the Async forms are reported under their own names.
 */
namespace Lanlavik.Compta.ComptaGenerale.Administrations.AuditeurClient
{
    
    
    /// <summary>
    /// Presents the wsAuditeurSoapV12 contract to callers and forwards each call to the base's
    /// InnerInterface, which here answers the wsAuditeurSoapV12Dynamic_ForWCF operations. The class
    /// holds no state of its own, so endpoint, configuration and context all reach the base through
    /// the constructor.
    /// </summary>
    public class wsAuditeurSoapV12Dynamic_ForWCF_Adapter : Lanlavik.ServiceModel.Runtime.Proxies.ServiceProxyBase<wsAuditeurSoapV12Dynamic_ForWCF>, wsAuditeurSoapV12
    {
        
        /// <summary>
        /// Passes the endpoint configuration name, the WCF configuration file, the client context
        /// and the service provider unchanged to ServiceProxyBase. Nothing is checked for null or
        /// empty here, so any validation belongs to the base.
        /// </summary>
        public wsAuditeurSoapV12Dynamic_ForWCF_Adapter(string endpointConfigurationName, string wcfFileConfig, Lanlavik.ServiceModel.ClientContextBase context, Lanlavik.ServiceModel.ServiceProvider serviceProvider) : 
                base(endpointConfigurationName, wcfFileConfig, context, serviceProvider)
        {
        }
        
        /// <summary>
        /// Calls InnerInterface.AuditeInsert and retries for as long as OnExceptionCall agrees.
        /// Worked example: if OnExceptionCall returns true for counts 0 and 1 and false for 2, the
        /// inner call runs three times and the third exception reaches the caller, while BeforeCall
        /// and AfterCall each run exactly once.
        /// </summary>
        public virtual AuditeInsertResponse AuditeInsert(AuditeInsertRequest request)
        {
            // BeforeCall sits outside the try, so if it throws, no attempt is made and AfterCall
            // is not run for this call.
            this.BeforeCall("AuditeInsert");
            // Counts the failures already accepted for retry. It is passed to OnExceptionCall
            // before it is raised, so the first failure is reported as 0.
            int exceptionHandlingCount = 0;
            try
            {
                // The condition is constant, so the loop ends only through the return after a
                // successful call or through the rethrow when OnExceptionCall declines. While
                // OnExceptionCall keeps returning true for a failure that persists, the attempts
                // continue.
                for (
                ; (true == true); 
                )
                {
                    try
                    {
                        // The same request reference is passed on every attempt, so any change the
                        // inner call makes to it is carried into the next attempt.
                        AuditeInsertResponse objRes = this.InnerInterface.AuditeInsert(request);
                        return objRes;
                    }
                    catch (System.Exception myEx)
                    {
                        // OnExceptionCall weighs this exception against the number of retries
                        // already granted. Returning true swallows the exception and starts the
                        // next attempt.
                        if (this.OnExceptionCall(myEx, exceptionHandlingCount))
                        {
                            exceptionHandlingCount = (exceptionHandlingCount + 1);
                        }
                        else
                        {
                            // A bare throw rethrows the caught exception with its original stack
                            // trace, so callers see the inner failure rather than a new exception
                            // raised here.
                            throw;
                        }
                    }
                }
            }
            finally
            {
                // Runs once per public call, after the successful return or the final rethrow, not
                // once per attempt.
                this.AfterCall("AuditeInsert");
            }
        }
        
        /// <summary>
        /// Only exceptions thrown while obtaining the Task go through the retry loop. A failure
        /// carried inside the returned Task is seen by whoever awaits it, never reaches
        /// OnExceptionCall, and is not retried here.
        /// </summary>
        public virtual System.Threading.Tasks.Task<AuditeInsertResponse> AuditeInsertAsync(AuditeInsertRequest request)
        {
            // The hook receives the Async name, so hook code can tell this form apart from the
            // synchronous AuditeInsert.
            this.BeforeCall("AuditeInsertAsync");
            int exceptionHandlingCount = 0;
            try
            {
                for (
                ; (true == true); 
                )
                {
                    try
                    {
                        // The Task is handed back without awaiting, so the operation may still be
                        // running when this method exits.
                        System.Threading.Tasks.Task<AuditeInsertResponse> objRes = this.InnerInterface.AuditeInsertAsync(request);
                        return objRes;
                    }
                    catch (System.Exception myEx)
                    {
                        if (this.OnExceptionCall(myEx, exceptionHandlingCount))
                        {
                            exceptionHandlingCount = (exceptionHandlingCount + 1);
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
                // Because the Task is not awaited, AfterCall fires as soon as the Task is
                // returned, which may be before the remote operation completes.
                this.AfterCall("AuditeInsertAsync");
            }
        }
        
        /// <summary>
        /// Applies the same guarded retry to GetAuditeurPourUnCodeUnProduitEtSesClients. The
        /// response goes back unchanged, including null if the inner call returns null.
        /// </summary>
        public virtual GetAuditeurPourUnCodeUnProduitEtSesClientsResponse GetAuditeurPourUnCodeUnProduitEtSesClients(GetAuditeurPourUnCodeUnProduitEtSesClientsRequest request)
        {
            this.BeforeCall("GetAuditeurPourUnCodeUnProduitEtSesClients");
            // The counter is new for every public call, so retries granted to an earlier call do
            // not count against this one.
            int exceptionHandlingCount = 0;
            try
            {
                for (
                ; (true == true); 
                )
                {
                    try
                    {
                        // Because the call sits inside the inner try, an exception from the inner
                        // interface is never passed straight to the caller: it is first offered to
                        // OnExceptionCall.
                        GetAuditeurPourUnCodeUnProduitEtSesClientsResponse objRes = this.InnerInterface.GetAuditeurPourUnCodeUnProduitEtSesClients(request);
                        return objRes;
                    }
                    catch (System.Exception myEx)
                    {
                        if (this.OnExceptionCall(myEx, exceptionHandlingCount))
                        {
                            exceptionHandlingCount = (exceptionHandlingCount + 1);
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
                // Reports completion under the same name given to BeforeCall, so the two hooks can
                // be paired per operation.
                this.AfterCall("GetAuditeurPourUnCodeUnProduitEtSesClients");
            }
        }
        
        /// <summary>
        /// Works like AuditeInsertAsync: the inner Task is returned unawaited, so only failures
        /// raised while starting the call reach OnExceptionCall.
        /// </summary>
        public virtual System.Threading.Tasks.Task<GetAuditeurPourUnCodeUnProduitEtSesClientsResponse> GetAuditeurPourUnCodeUnProduitEtSesClientsAsync(GetAuditeurPourUnCodeUnProduitEtSesClientsRequest request)
        {
            // The name passed here must stay identical to the one passed to AfterCall below if
            // hook code pairs the two by name.
            this.BeforeCall("GetAuditeurPourUnCodeUnProduitEtSesClientsAsync");
            int exceptionHandlingCount = 0;
            try
            {
                for (
                ; (true == true); 
                )
                {
                    try
                    {
                        System.Threading.Tasks.Task<GetAuditeurPourUnCodeUnProduitEtSesClientsResponse> objRes = this.InnerInterface.GetAuditeurPourUnCodeUnProduitEtSesClientsAsync(request);
                        return objRes;
                    }
                    catch (System.Exception myEx)
                    {
                        if (this.OnExceptionCall(myEx, exceptionHandlingCount))
                        {
                            exceptionHandlingCount = (exceptionHandlingCount + 1);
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
                this.AfterCall("GetAuditeurPourUnCodeUnProduitEtSesClientsAsync");
            }
        }
        
        /// <summary>
        /// Guarded, retried call to GetAuditeurRecupereDossier on the inner interface. It follows
        /// the same order as the other operations: hook, attempts, hook.
        /// </summary>
        public virtual GetAuditeurRecupereDossierResponse GetAuditeurRecupereDossier(GetAuditeurRecupereDossierRequest request)
        {
            this.BeforeCall("GetAuditeurRecupereDossier");
            int exceptionHandlingCount = 0;
            try
            {
                for (
                ; (true == true); 
                )
                {
                    try
                    {
                        // The inner result is returned directly with no inspection, so a null or
                        // partial response is the caller's concern.
                        GetAuditeurRecupereDossierResponse objRes = this.InnerInterface.GetAuditeurRecupereDossier(request);
                        return objRes;
                    }
                    catch (System.Exception myEx)
                    {
                        if (this.OnExceptionCall(myEx, exceptionHandlingCount))
                        {
                            exceptionHandlingCount = (exceptionHandlingCount + 1);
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
                this.AfterCall("GetAuditeurRecupereDossier");
            }
        }
        
        /// <summary>
        /// Task-returning counterpart of GetAuditeurRecupereDossier. Retries cover only synchronous
        /// throws from the inner call, and AfterCall runs when the Task is handed out, not when it
        /// finishes.
        /// </summary>
        public virtual System.Threading.Tasks.Task<GetAuditeurRecupereDossierResponse> GetAuditeurRecupereDossierAsync(GetAuditeurRecupereDossierRequest request)
        {
            this.BeforeCall("GetAuditeurRecupereDossierAsync");
            int exceptionHandlingCount = 0;
            try
            {
                for (
                ; (true == true); 
                )
                {
                    try
                    {
                        System.Threading.Tasks.Task<GetAuditeurRecupereDossierResponse> objRes = this.InnerInterface.GetAuditeurRecupereDossierAsync(request);
                        return objRes;
                    }
                    catch (System.Exception myEx)
                    {
                        if (this.OnExceptionCall(myEx, exceptionHandlingCount))
                        {
                            exceptionHandlingCount = (exceptionHandlingCount + 1);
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
                this.AfterCall("GetAuditeurRecupereDossierAsync");
            }
        }
    }
    
    /// <summary>
    /// Mirror of the first adapter: it implements wsAuditeurSoapV12Dynamic_ForWCF by forwarding to
    /// the InnerInterface of StandardServiceStubBase, which here answers the wsAuditeurSoapV12
    /// operations. It declares no constructor, so it relies on the implicit parameterless one, and
    /// that requires StandardServiceStubBase to have an accessible parameterless constructor.
    /// </summary>
    public class wsAuditeurSoapV12_Adapter : Lanlavik.ServiceModel.Runtime.Proxies.StandardServiceStubBase<wsAuditeurSoapV12>, wsAuditeurSoapV12Dynamic_ForWCF
    {
        
        /// <summary>
        /// Forwards AuditeInsert in the opposite direction from the first adapter, but keeps the
        /// same BeforeCall, retry and AfterCall sequence. Stacking both adapters therefore runs the
        /// hooks and retry loop twice, once per layer.
        /// </summary>
        public virtual AuditeInsertResponse AuditeInsert(AuditeInsertRequest request)
        {
            this.BeforeCall("AuditeInsert");
            int exceptionHandlingCount = 0;
            try
            {
                for (
                ; (true == true); 
                )
                {
                    try
                    {
                        // An exception here is handled by this layer's OnExceptionCall. If an
                        // outer adapter wraps this one, it sees the exception only after this
                        // layer declines to retry.
                        AuditeInsertResponse objRes = this.InnerInterface.AuditeInsert(request);
                        return objRes;
                    }
                    catch (System.Exception myEx)
                    {
                        if (this.OnExceptionCall(myEx, exceptionHandlingCount))
                        {
                            exceptionHandlingCount = (exceptionHandlingCount + 1);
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
                // Runs once whether the attempt loop returned or rethrew.
                this.AfterCall("AuditeInsert");
            }
        }
        
        /// <summary>
        /// Returns the inner Task unawaited. As in the other async forms, a fault that surfaces
        /// later inside the Task bypasses the retry loop.
        /// </summary>
        public virtual System.Threading.Tasks.Task<AuditeInsertResponse> AuditeInsertAsync(AuditeInsertRequest request)
        {
            this.BeforeCall("AuditeInsertAsync");
            int exceptionHandlingCount = 0;
            try
            {
                for (
                ; (true == true); 
                )
                {
                    try
                    {
                        System.Threading.Tasks.Task<AuditeInsertResponse> objRes = this.InnerInterface.AuditeInsertAsync(request);
                        return objRes;
                    }
                    catch (System.Exception myEx)
                    {
                        if (this.OnExceptionCall(myEx, exceptionHandlingCount))
                        {
                            exceptionHandlingCount = (exceptionHandlingCount + 1);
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
                this.AfterCall("AuditeInsertAsync");
            }
        }
        
        /// <summary>
        /// Guarded forwarding of GetAuditeurPourUnCodeUnProduitEtSesClients to the
        /// wsAuditeurSoapV12 inner interface.
        /// </summary>
        public virtual GetAuditeurPourUnCodeUnProduitEtSesClientsResponse GetAuditeurPourUnCodeUnProduitEtSesClients(GetAuditeurPourUnCodeUnProduitEtSesClientsRequest request)
        {
            this.BeforeCall("GetAuditeurPourUnCodeUnProduitEtSesClients");
            int exceptionHandlingCount = 0;
            try
            {
                for (
                ; (true == true); 
                )
                {
                    try
                    {
                        GetAuditeurPourUnCodeUnProduitEtSesClientsResponse objRes = this.InnerInterface.GetAuditeurPourUnCodeUnProduitEtSesClients(request);
                        return objRes;
                    }
                    catch (System.Exception myEx)
                    {
                        // The count passed here equals the number of earlier failed attempts in
                        // this call, so the first failure is 0 and the second is 1.
                        if (this.OnExceptionCall(myEx, exceptionHandlingCount))
                        {
                            exceptionHandlingCount = (exceptionHandlingCount + 1);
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
                this.AfterCall("GetAuditeurPourUnCodeUnProduitEtSesClients");
            }
        }
        
        /// <summary>
        /// Task-returning forwarding. A synchronous throw from the inner call can be retried, but a
        /// faulted Task cannot.
        /// </summary>
        public virtual System.Threading.Tasks.Task<GetAuditeurPourUnCodeUnProduitEtSesClientsResponse> GetAuditeurPourUnCodeUnProduitEtSesClientsAsync(GetAuditeurPourUnCodeUnProduitEtSesClientsRequest request)
        {
            this.BeforeCall("GetAuditeurPourUnCodeUnProduitEtSesClientsAsync");
            int exceptionHandlingCount = 0;
            try
            {
                for (
                ; (true == true); 
                )
                {
                    try
                    {
                        System.Threading.Tasks.Task<GetAuditeurPourUnCodeUnProduitEtSesClientsResponse> objRes = this.InnerInterface.GetAuditeurPourUnCodeUnProduitEtSesClientsAsync(request);
                        return objRes;
                    }
                    catch (System.Exception myEx)
                    {
                        if (this.OnExceptionCall(myEx, exceptionHandlingCount))
                        {
                            exceptionHandlingCount = (exceptionHandlingCount + 1);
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
                this.AfterCall("GetAuditeurPourUnCodeUnProduitEtSesClientsAsync");
            }
        }
        
        /// <summary>
        /// Guarded forwarding of GetAuditeurRecupereDossier. The response is returned exactly as
        /// the inner interface produced it.
        /// </summary>
        public virtual GetAuditeurRecupereDossierResponse GetAuditeurRecupereDossier(GetAuditeurRecupereDossierRequest request)
        {
            this.BeforeCall("GetAuditeurRecupereDossier");
            int exceptionHandlingCount = 0;
            try
            {
                for (
                ; (true == true); 
                )
                {
                    try
                    {
                        GetAuditeurRecupereDossierResponse objRes = this.InnerInterface.GetAuditeurRecupereDossier(request);
                        return objRes;
                    }
                    catch (System.Exception myEx)
                    {
                        if (this.OnExceptionCall(myEx, exceptionHandlingCount))
                        {
                            exceptionHandlingCount = (exceptionHandlingCount + 1);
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
                this.AfterCall("GetAuditeurRecupereDossier");
            }
        }
        
        /// <summary>
        /// Async forwarding of GetAuditeurRecupereDossier, with AfterCall running as soon as the
        /// Task is returned.
        /// </summary>
        public virtual System.Threading.Tasks.Task<GetAuditeurRecupereDossierResponse> GetAuditeurRecupereDossierAsync(GetAuditeurRecupereDossierRequest request)
        {
            this.BeforeCall("GetAuditeurRecupereDossierAsync");
            int exceptionHandlingCount = 0;
            try
            {
                for (
                ; (true == true); 
                )
                {
                    try
                    {
                        System.Threading.Tasks.Task<GetAuditeurRecupereDossierResponse> objRes = this.InnerInterface.GetAuditeurRecupereDossierAsync(request);
                        return objRes;
                    }
                    catch (System.Exception myEx)
                    {
                        if (this.OnExceptionCall(myEx, exceptionHandlingCount))
                        {
                            exceptionHandlingCount = (exceptionHandlingCount + 1);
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
                this.AfterCall("GetAuditeurRecupereDossierAsync");
            }
        }
    }
    
    /// <summary>
    /// Implements wsAuditeurSoapV12 without an inner interface. Each method wraps its request in a
    /// SingleChannelCallParameter, asks the base's CallMethod to invoke the named wsAuditeurSoapV12
    /// operation, and casts the untyped result back to the expected response type.
    /// </summary>
    public class wsAuditeurSoapV12_Proxy : Lanlavik.ServiceModel.Runtime.Proxies.SingleChannelProxyBase, wsAuditeurSoapV12
    {
        
        /// <summary>
        /// Hands the SingleChannelCaller, the service provider and the client context to
        /// SingleChannelProxyBase, which performs the dispatch in CallMethod.
        /// </summary>
        public wsAuditeurSoapV12_Proxy(Lanlavik.ServiceModel.SingleChannelCaller caller, Lanlavik.ServiceModel.ServiceProvider serviceProvider, Lanlavik.ServiceModel.ClientContextBase clientContext) : 
                base(caller, serviceProvider, clientContext)
        {
        }
        
        /// <summary>
        /// Dispatches AuditeInsert by name through CallMethod inside the same guarded retry loop
        /// used by the adapters.
        /// </summary>
        public virtual AuditeInsertResponse AuditeInsert(AuditeInsertRequest request)
        {
            this.BeforeCall("AuditeInsert");
            int exceptionHandlingCount = 0;
            try
            {
                for (
                ; (true == true); 
                )
                {
                    try
                    {
                        // The parameter is rebuilt on every attempt. It pairs the request with its
                        // declared type and the In modifier, so CallMethod receives the static
                        // type even when request is null.
                        Lanlavik.ServiceModel.SingleChannelCallParameter requestDelegateParam = new Lanlavik.ServiceModel.SingleChannelCallParameter(request, typeof(AuditeInsertRequest), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                        // The operation is chosen by typeof(wsAuditeurSoapV12) plus a string
                        // literal, so renaming the contract method without changing this literal
                        // is not caught at compile time. If CallMethod returns something that is
                        // not an AuditeInsertResponse, the cast throws InvalidCastException inside
                        // the try, and that exception also passes through OnExceptionCall.
                        AuditeInsertResponse objRes = ((AuditeInsertResponse)(this.CallMethod(typeof(wsAuditeurSoapV12), "AuditeInsert", requestDelegateParam)));
                        return objRes;
                    }
                    catch (System.Exception myEx)
                    {
                        if (this.OnExceptionCall(myEx, exceptionHandlingCount))
                        {
                            exceptionHandlingCount = (exceptionHandlingCount + 1);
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
                this.AfterCall("AuditeInsert");
            }
        }
        
        /// <summary>
        /// Dispatches the Task-returning AuditeInsertAsync by name. Only exceptions thrown
        /// synchronously by CallMethod or by the cast are retried.
        /// </summary>
        public virtual System.Threading.Tasks.Task<AuditeInsertResponse> AuditeInsertAsync(AuditeInsertRequest request)
        {
            this.BeforeCall("AuditeInsertAsync");
            int exceptionHandlingCount = 0;
            try
            {
                for (
                ; (true == true); 
                )
                {
                    try
                    {
                        Lanlavik.ServiceModel.SingleChannelCallParameter requestDelegateParam = new Lanlavik.ServiceModel.SingleChannelCallParameter(request, typeof(AuditeInsertRequest), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                        // The literal AuditeInsertAsync selects the Task-returning contract
                        // method, and the object CallMethod returns is cast to
                        // Task<AuditeInsertResponse>. A null result casts to null and is returned
                        // as it is.
                        System.Threading.Tasks.Task<AuditeInsertResponse> objRes = ((System.Threading.Tasks.Task<AuditeInsertResponse>)(this.CallMethod(typeof(wsAuditeurSoapV12), "AuditeInsertAsync", requestDelegateParam)));
                        return objRes;
                    }
                    catch (System.Exception myEx)
                    {
                        if (this.OnExceptionCall(myEx, exceptionHandlingCount))
                        {
                            exceptionHandlingCount = (exceptionHandlingCount + 1);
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
                // The Task is not awaited, so this hook fires once CallMethod has returned the
                // Task, whatever state the Task is in.
                this.AfterCall("AuditeInsertAsync");
            }
        }
        
        /// <summary>
        /// Name-based dispatch of GetAuditeurPourUnCodeUnProduitEtSesClients, following the same
        /// attempt loop as AuditeInsert.
        /// </summary>
        public virtual GetAuditeurPourUnCodeUnProduitEtSesClientsResponse GetAuditeurPourUnCodeUnProduitEtSesClients(GetAuditeurPourUnCodeUnProduitEtSesClientsRequest request)
        {
            this.BeforeCall("GetAuditeurPourUnCodeUnProduitEtSesClients");
            int exceptionHandlingCount = 0;
            try
            {
                for (
                ; (true == true); 
                )
                {
                    try
                    {
                        // The declared type given here must match the contract's parameter type,
                        // because dispatch receives it explicitly rather than reading it from the
                        // request instance.
                        Lanlavik.ServiceModel.SingleChannelCallParameter requestDelegateParam = new Lanlavik.ServiceModel.SingleChannelCallParameter(request, typeof(GetAuditeurPourUnCodeUnProduitEtSesClientsRequest), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                        // The operation name and the cast target must both match the contract
                        // method. A mismatched cast raises InvalidCastException, which is offered
                        // to OnExceptionCall like any call failure.
                        GetAuditeurPourUnCodeUnProduitEtSesClientsResponse objRes = ((GetAuditeurPourUnCodeUnProduitEtSesClientsResponse)(this.CallMethod(typeof(wsAuditeurSoapV12), "GetAuditeurPourUnCodeUnProduitEtSesClients", requestDelegateParam)));
                        return objRes;
                    }
                    catch (System.Exception myEx)
                    {
                        if (this.OnExceptionCall(myEx, exceptionHandlingCount))
                        {
                            exceptionHandlingCount = (exceptionHandlingCount + 1);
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
                this.AfterCall("GetAuditeurPourUnCodeUnProduitEtSesClients");
            }
        }
        
        /// <summary>
        /// Async name-based dispatch. The result object is expected to be the Task produced by the
        /// contract method.
        /// </summary>
        public virtual System.Threading.Tasks.Task<GetAuditeurPourUnCodeUnProduitEtSesClientsResponse> GetAuditeurPourUnCodeUnProduitEtSesClientsAsync(GetAuditeurPourUnCodeUnProduitEtSesClientsRequest request)
        {
            this.BeforeCall("GetAuditeurPourUnCodeUnProduitEtSesClientsAsync");
            int exceptionHandlingCount = 0;
            try
            {
                for (
                ; (true == true); 
                )
                {
                    try
                    {
                        Lanlavik.ServiceModel.SingleChannelCallParameter requestDelegateParam = new Lanlavik.ServiceModel.SingleChannelCallParameter(request, typeof(GetAuditeurPourUnCodeUnProduitEtSesClientsRequest), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                        // A retry here rebuilds the parameter and calls CallMethod again,
                        // producing a new Task. Earlier Tasks are not kept, since any attempt that
                        // threw never returned one.
                        System.Threading.Tasks.Task<GetAuditeurPourUnCodeUnProduitEtSesClientsResponse> objRes = ((System.Threading.Tasks.Task<GetAuditeurPourUnCodeUnProduitEtSesClientsResponse>)(this.CallMethod(typeof(wsAuditeurSoapV12), "GetAuditeurPourUnCodeUnProduitEtSesClientsAsync", requestDelegateParam)));
                        return objRes;
                    }
                    catch (System.Exception myEx)
                    {
                        if (this.OnExceptionCall(myEx, exceptionHandlingCount))
                        {
                            exceptionHandlingCount = (exceptionHandlingCount + 1);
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
                this.AfterCall("GetAuditeurPourUnCodeUnProduitEtSesClientsAsync");
            }
        }
        
        /// <summary>
        /// Name-based dispatch of GetAuditeurRecupereDossier through the single channel, with the
        /// usual BeforeCall, retry and AfterCall sequence.
        /// </summary>
        public virtual GetAuditeurRecupereDossierResponse GetAuditeurRecupereDossier(GetAuditeurRecupereDossierRequest request)
        {
            this.BeforeCall("GetAuditeurRecupereDossier");
            int exceptionHandlingCount = 0;
            try
            {
                for (
                ; (true == true); 
                )
                {
                    try
                    {
                        // Creates a new parameter object per attempt while always wrapping the
                        // same request reference.
                        Lanlavik.ServiceModel.SingleChannelCallParameter requestDelegateParam = new Lanlavik.ServiceModel.SingleChannelCallParameter(request, typeof(GetAuditeurRecupereDossierRequest), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                        // The untyped CallMethod result is narrowed to
                        // GetAuditeurRecupereDossierResponse. Null passes through the cast
                        // unchanged.
                        GetAuditeurRecupereDossierResponse objRes = ((GetAuditeurRecupereDossierResponse)(this.CallMethod(typeof(wsAuditeurSoapV12), "GetAuditeurRecupereDossier", requestDelegateParam)));
                        return objRes;
                    }
                    catch (System.Exception myEx)
                    {
                        if (this.OnExceptionCall(myEx, exceptionHandlingCount))
                        {
                            exceptionHandlingCount = (exceptionHandlingCount + 1);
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
                this.AfterCall("GetAuditeurRecupereDossier");
            }
        }
        
        /// <summary>
        /// Async name-based dispatch of GetAuditeurRecupereDossier. As in every Async form in this
        /// file, a fault inside the returned Task is left to the awaiting caller.
        /// </summary>
        public virtual System.Threading.Tasks.Task<GetAuditeurRecupereDossierResponse> GetAuditeurRecupereDossierAsync(GetAuditeurRecupereDossierRequest request)
        {
            this.BeforeCall("GetAuditeurRecupereDossierAsync");
            int exceptionHandlingCount = 0;
            try
            {
                for (
                ; (true == true); 
                )
                {
                    try
                    {
                        Lanlavik.ServiceModel.SingleChannelCallParameter requestDelegateParam = new Lanlavik.ServiceModel.SingleChannelCallParameter(request, typeof(GetAuditeurRecupereDossierRequest), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                        // The string GetAuditeurRecupereDossierAsync, not the synchronous name,
                        // selects the Task-returning contract operation.
                        System.Threading.Tasks.Task<GetAuditeurRecupereDossierResponse> objRes = ((System.Threading.Tasks.Task<GetAuditeurRecupereDossierResponse>)(this.CallMethod(typeof(wsAuditeurSoapV12), "GetAuditeurRecupereDossierAsync", requestDelegateParam)));
                        return objRes;
                    }
                    catch (System.Exception myEx)
                    {
                        if (this.OnExceptionCall(myEx, exceptionHandlingCount))
                        {
                            exceptionHandlingCount = (exceptionHandlingCount + 1);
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
                // Closes the hook pair opened by BeforeCall with the same Async name, once per
                // public call.
                this.AfterCall("GetAuditeurRecupereDossierAsync");
            }
        }
    }
}
