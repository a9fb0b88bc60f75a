/// <summary>
/// Exposes the three TableauBordMigrationSoapV1 operations (ObtenirListeIndicateurPartages,
/// ObtenirListeIndicateurDossier, ObtenirListeDonneeSaisieDossier), each in a blocking form and a
/// Task form, through three classes that share one call pattern. This adapter implements the
/// contract by forwarding to an inner TableauBordMigrationSoapV1Dynamic_ForWCF. The second class
/// goes the other way: it implements that dynamic interface by forwarding to an inner contract
/// implementation. The third implements the contract by wrapping the request in a
/// SingleChannelCallParameter and handing the operation name to CallMethod. Every method calls
/// BeforeCall and AfterCall with its own name around the work, and repeats the attempt while
/// OnExceptionCall, given the exception and the number of earlier failures, returns true.
/// </summary>
public class TableauBordMigrationSoapV1Dynamic_ForWCF_Adapter : Lanlavik.ServiceModel.Runtime.Proxies.ServiceProxyBase<TableauBordMigrationSoapV1Dynamic_ForWCF>, Lanlavik.Compta.ComptaGenerale.Contracts.TableauBordMigrationSoapV1 {
    /// <summary>
    /// Passes the endpoint configuration name, the WCF configuration file, the client context and
    /// the service provider to ServiceProxyBase unchanged; the adapter keeps no state of its own,
    /// so InnerInterface comes entirely from the base class.
    /// </summary>
    public TableauBordMigrationSoapV1Dynamic_ForWCF_Adapter(string endpointConfigurationName, string wcfFileConfig, Lanlavik.ServiceModel.ClientContextBase context, Lanlavik.ServiceModel.ServiceProvider serviceProvider) : 
            base(endpointConfigurationName, wcfFileConfig, context, serviceProvider) {
    }
    
    /// <summary>
    /// Blocking call with retry: BeforeCall runs once, the inner call is attempted until it returns
    /// or OnExceptionCall declines, and AfterCall runs once on the way out whatever the outcome.
    /// </summary>
    public virtual Lanlavik.Compta.ComptaGenerale.Entities.ObtenirListeIndicateurPartagesResponse ObtenirListeIndicateurPartages(Lanlavik.Compta.ComptaGenerale.Entities.ObtenirListeIndicateurPartagesRequest request) {
        this.BeforeCall("ObtenirListeIndicateurPartages");
        // Counts failed attempts for this call only; it is 0 when the first exception is reported,
        // so OnExceptionCall sees how many retries have already been granted.
        int callCounter = 0;
        try {
            // The loop has no exit condition of its own; it ends only by returning a result or
            // rethrowing, so the number of attempts is bounded solely by what OnExceptionCall
            // returns.
            while (true) {
                try {
                    return base.InnerInterface.ObtenirListeIndicateurPartages(request);
                }
                catch (System.Exception ex) {
                    // Example: the first attempt throws and OnExceptionCall(ex, 0) returns true,
                    // so the counter becomes 1 and the call is repeated; if that attempt throws
                    // too and OnExceptionCall(ex, 1) returns false, the second exception
                    // propagates after two attempts in total.
                    if (this.OnExceptionCall(ex, callCounter)) {
                        callCounter = (callCounter + 1);
                        continue;
                    }
                    // A bare throw rethrows the caught exception with its original stack trace, so
                    // callers see the failure from the inner call rather than from this line.
                    throw;
                }
            }
        }
        finally {
            // Being in finally, AfterCall runs exactly once per call, after the successful return,
            // after a rethrow, and never between retries, so BeforeCall and AfterCall stay paired.
            this.AfterCall("ObtenirListeIndicateurPartages");
        }
    }
    
    /// <summary>
    /// The retry only covers exceptions thrown while the inner method is producing its Task; a
    /// fault stored inside the returned task surfaces only when the caller awaits it, outside this
    /// loop, and is not retried here.
    /// </summary>
    public virtual System.Threading.Tasks.Task<Lanlavik.Compta.ComptaGenerale.Entities.ObtenirListeIndicateurPartagesResponse> ObtenirListeIndicateurPartagesAsync(Lanlavik.Compta.ComptaGenerale.Entities.ObtenirListeIndicateurPartagesRequest request) {
        this.BeforeCall("ObtenirListeIndicateurPartagesAsync");
        int callCounter = 0;
        try {
            while (true) {
                try {
                    // The task is returned without awaiting, so the finally block below runs as
                    // soon as the task is handed back, possibly before the remote operation has
                    // completed.
                    return base.InnerInterface.ObtenirListeIndicateurPartagesAsync(request);
                }
                catch (System.Exception ex) {
                    if (this.OnExceptionCall(ex, callCounter)) {
                        callCounter = (callCounter + 1);
                        continue;
                    }
                    throw;
                }
            }
        }
        finally {
            // The name passed here carries the Async suffix, so hooks keyed on the operation name
            // treat the Task form and the blocking form as distinct operations.
            this.AfterCall("ObtenirListeIndicateurPartagesAsync");
        }
    }
    
    /// <summary>
    /// Same retry shape as ObtenirListeIndicateurPartages, applied to
    /// ObtenirListeIndicateurDossier; the request object is reused unchanged on every attempt.
    /// </summary>
    public virtual Lanlavik.Compta.ComptaGenerale.Entities.ObtenirListeIndicateurDossierResponse ObtenirListeIndicateurDossier(Lanlavik.Compta.ComptaGenerale.Entities.ObtenirListeIndicateurDossierRequest request) {
        this.BeforeCall("ObtenirListeIndicateurDossier");
        int callCounter = 0;
        try {
            while (true) {
                try {
                    // The request is forwarded as received; this layer neither checks it for null
                    // nor copies it, so any validation happens further down.
                    return base.InnerInterface.ObtenirListeIndicateurDossier(request);
                }
                catch (System.Exception ex) {
                    if (this.OnExceptionCall(ex, callCounter)) {
                        callCounter = (callCounter + 1);
                        continue;
                    }
                    throw;
                }
            }
        }
        finally {
            this.AfterCall("ObtenirListeIndicateurDossier");
        }
    }
    
    /// <summary>
    /// Task form of ObtenirListeIndicateurDossier; only synchronous throws from the inner call
    /// reach OnExceptionCall, and AfterCall fires when the task is returned rather than when it
    /// finishes.
    /// </summary>
    public virtual System.Threading.Tasks.Task<Lanlavik.Compta.ComptaGenerale.Entities.ObtenirListeIndicateurDossierResponse> ObtenirListeIndicateurDossierAsync(Lanlavik.Compta.ComptaGenerale.Entities.ObtenirListeIndicateurDossierRequest request) {
        this.BeforeCall("ObtenirListeIndicateurDossierAsync");
        int callCounter = 0;
        try {
            while (true) {
                try {
                    return base.InnerInterface.ObtenirListeIndicateurDossierAsync(request);
                }
                catch (System.Exception ex) {
                    if (this.OnExceptionCall(ex, callCounter)) {
                        callCounter = (callCounter + 1);
                        continue;
                    }
                    throw;
                }
            }
        }
        finally {
            this.AfterCall("ObtenirListeIndicateurDossierAsync");
        }
    }
    
    /// <summary>
    /// Blocking form of ObtenirListeDonneeSaisieDossier, with the same bracket of BeforeCall, retry
    /// loop and AfterCall as the other operations.
    /// </summary>
    public virtual Lanlavik.Compta.ComptaGenerale.Entities.ObtenirListeDonneeSaisieDossierResponse ObtenirListeDonneeSaisieDossier(Lanlavik.Compta.ComptaGenerale.Entities.ObtenirListeDonneeSaisieDossierRequest request) {
        this.BeforeCall("ObtenirListeDonneeSaisieDossier");
        int callCounter = 0;
        try {
            while (true) {
                try {
                    return base.InnerInterface.ObtenirListeDonneeSaisieDossier(request);
                }
                catch (System.Exception ex) {
                    // Passing the current failure count lets OnExceptionCall apply a limit or a
                    // per-attempt policy; a return of false ends the loop through the rethrow
                    // below.
                    if (this.OnExceptionCall(ex, callCounter)) {
                        callCounter = (callCounter + 1);
                        continue;
                    }
                    throw;
                }
            }
        }
        finally {
            this.AfterCall("ObtenirListeDonneeSaisieDossier");
        }
    }
    
    /// <summary>
    /// Task form of ObtenirListeDonneeSaisieDossier; the string given to BeforeCall and AfterCall
    /// matches this method's own name, Async suffix included.
    /// </summary>
    public virtual System.Threading.Tasks.Task<Lanlavik.Compta.ComptaGenerale.Entities.ObtenirListeDonneeSaisieDossierResponse> ObtenirListeDonneeSaisieDossierAsync(Lanlavik.Compta.ComptaGenerale.Entities.ObtenirListeDonneeSaisieDossierRequest request) {
        this.BeforeCall("ObtenirListeDonneeSaisieDossierAsync");
        int callCounter = 0;
        try {
            while (true) {
                try {
                    return base.InnerInterface.ObtenirListeDonneeSaisieDossierAsync(request);
                }
                catch (System.Exception ex) {
                    if (this.OnExceptionCall(ex, callCounter)) {
                        callCounter = (callCounter + 1);
                        continue;
                    }
                    throw;
                }
            }
        }
        finally {
            this.AfterCall("ObtenirListeDonneeSaisieDossierAsync");
        }
    }
}
/// <summary>
/// Stub in the opposite direction: it implements the TableauBordMigrationSoapV1Dynamic_ForWCF
/// interface that the first adapter consumes, and forwards to an inner TableauBordMigrationSoapV1
/// supplied by StandardServiceStubBase; it declares no constructor, so construction is whatever the
/// base class provides.
/// </summary>
public class TableauBordMigrationSoapV1_Adapter : Lanlavik.ServiceModel.Runtime.Proxies.StandardServiceStubBase<Lanlavik.Compta.ComptaGenerale.Contracts.TableauBordMigrationSoapV1>, TableauBordMigrationSoapV1Dynamic_ForWCF {
    
    /// <summary>
    /// Wraps the contract's ObtenirListeIndicateurPartages in the same hook and retry pattern, so a
    /// call passing through both adapters gets both layers' BeforeCall, AfterCall and
    /// OnExceptionCall in turn.
    /// </summary>
    public virtual Lanlavik.Compta.ComptaGenerale.Entities.ObtenirListeIndicateurPartagesResponse ObtenirListeIndicateurPartages(Lanlavik.Compta.ComptaGenerale.Entities.ObtenirListeIndicateurPartagesRequest request) {
        this.BeforeCall("ObtenirListeIndicateurPartages");
        int callCounter = 0;
        try {
            while (true) {
                try {
                    // InnerInterface here is typed as the contract, not the dynamic interface,
                    // which is what lets this class sit on the service side of the first adapter.
                    return base.InnerInterface.ObtenirListeIndicateurPartages(request);
                }
                catch (System.Exception ex) {
                    // When both adapters are stacked, an exception not retried here is rethrown to
                    // the outer layer, where its own OnExceptionCall decides again with its own
                    // counter starting at 0.
                    if (this.OnExceptionCall(ex, callCounter)) {
                        callCounter = (callCounter + 1);
                        continue;
                    }
                    throw;
                }
            }
        }
        finally {
            this.AfterCall("ObtenirListeIndicateurPartages");
        }
    }
    
    /// <summary>
    /// Task form; the returned task is passed through untouched, so its completion and faults
    /// belong to the inner implementation.
    /// </summary>
    public virtual System.Threading.Tasks.Task<Lanlavik.Compta.ComptaGenerale.Entities.ObtenirListeIndicateurPartagesResponse> ObtenirListeIndicateurPartagesAsync(Lanlavik.Compta.ComptaGenerale.Entities.ObtenirListeIndicateurPartagesRequest request) {
        this.BeforeCall("ObtenirListeIndicateurPartagesAsync");
        int callCounter = 0;
        try {
            while (true) {
                try {
                    return base.InnerInterface.ObtenirListeIndicateurPartagesAsync(request);
                }
                catch (System.Exception ex) {
                    if (this.OnExceptionCall(ex, callCounter)) {
                        callCounter = (callCounter + 1);
                        continue;
                    }
                    throw;
                }
            }
        }
        finally {
            this.AfterCall("ObtenirListeIndicateurPartagesAsync");
        }
    }
    
    /// <summary>
    /// Blocking ObtenirListeIndicateurDossier on the stub side, with hooks named exactly as on the
    /// adapter side.
    /// </summary>
    public virtual Lanlavik.Compta.ComptaGenerale.Entities.ObtenirListeIndicateurDossierResponse ObtenirListeIndicateurDossier(Lanlavik.Compta.ComptaGenerale.Entities.ObtenirListeIndicateurDossierRequest request) {
        this.BeforeCall("ObtenirListeIndicateurDossier");
        int callCounter = 0;
        try {
            while (true) {
                try {
                    return base.InnerInterface.ObtenirListeIndicateurDossier(request);
                }
                catch (System.Exception ex) {
                    if (this.OnExceptionCall(ex, callCounter)) {
                        callCounter = (callCounter + 1);
                        continue;
                    }
                    throw;
                }
            }
        }
        finally {
            this.AfterCall("ObtenirListeIndicateurDossier");
        }
    }
    
    /// <summary>
    /// Task form of ObtenirListeIndicateurDossier; as elsewhere, AfterCall runs once the task
    /// object is obtained.
    /// </summary>
    public virtual System.Threading.Tasks.Task<Lanlavik.Compta.ComptaGenerale.Entities.ObtenirListeIndicateurDossierResponse> ObtenirListeIndicateurDossierAsync(Lanlavik.Compta.ComptaGenerale.Entities.ObtenirListeIndicateurDossierRequest request) {
        this.BeforeCall("ObtenirListeIndicateurDossierAsync");
        int callCounter = 0;
        try {
            while (true) {
                try {
                    return base.InnerInterface.ObtenirListeIndicateurDossierAsync(request);
                }
                catch (System.Exception ex) {
                    if (this.OnExceptionCall(ex, callCounter)) {
                        callCounter = (callCounter + 1);
                        continue;
                    }
                    throw;
                }
            }
        }
        finally {
            this.AfterCall("ObtenirListeIndicateurDossierAsync");
        }
    }
    
    /// <summary>
    /// Blocking ObtenirListeDonneeSaisieDossier on the stub side; the counter is a local, so
    /// concurrent calls on one instance do not share retry counts.
    /// </summary>
    public virtual Lanlavik.Compta.ComptaGenerale.Entities.ObtenirListeDonneeSaisieDossierResponse ObtenirListeDonneeSaisieDossier(Lanlavik.Compta.ComptaGenerale.Entities.ObtenirListeDonneeSaisieDossierRequest request) {
        this.BeforeCall("ObtenirListeDonneeSaisieDossier");
        int callCounter = 0;
        try {
            while (true) {
                try {
                    return base.InnerInterface.ObtenirListeDonneeSaisieDossier(request);
                }
                catch (System.Exception ex) {
                    if (this.OnExceptionCall(ex, callCounter)) {
                        callCounter = (callCounter + 1);
                        continue;
                    }
                    throw;
                }
            }
        }
        finally {
            this.AfterCall("ObtenirListeDonneeSaisieDossier");
        }
    }
    
    /// <summary>
    /// Task form of ObtenirListeDonneeSaisieDossier; a synchronous exception from the inner call is
    /// retried while OnExceptionCall allows it.
    /// </summary>
    public virtual System.Threading.Tasks.Task<Lanlavik.Compta.ComptaGenerale.Entities.ObtenirListeDonneeSaisieDossierResponse> ObtenirListeDonneeSaisieDossierAsync(Lanlavik.Compta.ComptaGenerale.Entities.ObtenirListeDonneeSaisieDossierRequest request) {
        this.BeforeCall("ObtenirListeDonneeSaisieDossierAsync");
        int callCounter = 0;
        try {
            while (true) {
                try {
                    return base.InnerInterface.ObtenirListeDonneeSaisieDossierAsync(request);
                }
                catch (System.Exception ex) {
                    if (this.OnExceptionCall(ex, callCounter)) {
                        callCounter = (callCounter + 1);
                        continue;
                    }
                    throw;
                }
            }
        }
        finally {
            this.AfterCall("ObtenirListeDonneeSaisieDossierAsync");
        }
    }
}
/// <summary>
/// Proxy that reaches the contract through a SingleChannelCaller: each operation becomes a
/// CallMethod call naming the contract type and the operation, with the request wrapped as a typed
/// parameter.
/// </summary>
public class TableauBordMigrationSoapV1_Proxy : Lanlavik.ServiceModel.Runtime.Proxies.SingleChannelProxyBase, Lanlavik.Compta.ComptaGenerale.Contracts.TableauBordMigrationSoapV1 {
    
    /// <summary>
    /// Hands the caller, service provider and client context to SingleChannelProxyBase; CallMethod
    /// and the hooks used below come from that base.
    /// </summary>
    public TableauBordMigrationSoapV1_Proxy(Lanlavik.ServiceModel.SingleChannelCaller caller, Lanlavik.ServiceModel.ServiceProvider serviceProvider, Lanlavik.ServiceModel.ClientContextBase clientContext) : 
            base(caller, serviceProvider, clientContext) {
    }
    
    /// <summary>
    /// Blocking ObtenirListeIndicateurPartages sent through the single-channel caller, with the
    /// same BeforeCall, retry and AfterCall bracket as the adapters.
    /// </summary>
    public virtual Lanlavik.Compta.ComptaGenerale.Entities.ObtenirListeIndicateurPartagesResponse ObtenirListeIndicateurPartages(Lanlavik.Compta.ComptaGenerale.Entities.ObtenirListeIndicateurPartagesRequest request) {
        this.BeforeCall("ObtenirListeIndicateurPartages");
        int callCounter = 0;
        try {
            while (true) {
                try {
                    // The parameter is rebuilt inside the try on every attempt, pairing the
                    // request with its declared request type and the None modifier, so each retry
                    // starts from a fresh wrapper around the same request object.
                    Lanlavik.ServiceModel.SingleChannelCallParameter parameterobject_Internal = new Lanlavik.ServiceModel.SingleChannelCallParameter(request, typeof(Lanlavik.Compta.ComptaGenerale.Entities.ObtenirListeIndicateurPartagesRequest), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                    // CallMethod returns an object that is cast to the response type; the contract
                    // type and the operation name string must match this method, and a cast
                    // failure is thrown inside the try and so is offered to OnExceptionCall like
                    // any other exception.
                    return ((Lanlavik.Compta.ComptaGenerale.Entities.ObtenirListeIndicateurPartagesResponse)(this.CallMethod(typeof(Lanlavik.Compta.ComptaGenerale.Contracts.TableauBordMigrationSoapV1), "ObtenirListeIndicateurPartages", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                                parameterobject_Internal})));
                }
                catch (System.Exception ex) {
                    if (this.OnExceptionCall(ex, callCounter)) {
                        callCounter = (callCounter + 1);
                        continue;
                    }
                    throw;
                }
            }
        }
        finally {
            this.AfterCall("ObtenirListeIndicateurPartages");
        }
    }
    
    /// <summary>
    /// Task form through the single-channel caller; the operation name sent to CallMethod includes
    /// the Async suffix.
    /// </summary>
    public virtual System.Threading.Tasks.Task<Lanlavik.Compta.ComptaGenerale.Entities.ObtenirListeIndicateurPartagesResponse> ObtenirListeIndicateurPartagesAsync(Lanlavik.Compta.ComptaGenerale.Entities.ObtenirListeIndicateurPartagesRequest request) {
        this.BeforeCall("ObtenirListeIndicateurPartagesAsync");
        int callCounter = 0;
        try {
            while (true) {
                try {
                    Lanlavik.ServiceModel.SingleChannelCallParameter parameterobject_Internal = new Lanlavik.ServiceModel.SingleChannelCallParameter(request, typeof(Lanlavik.Compta.ComptaGenerale.Entities.ObtenirListeIndicateurPartagesRequest), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                    // The result of CallMethod is cast to the Task type rather than awaited, so a
                    // fault inside the task is not seen by this retry loop.
                    return ((System.Threading.Tasks.Task<Lanlavik.Compta.ComptaGenerale.Entities.ObtenirListeIndicateurPartagesResponse>)(this.CallMethod(typeof(Lanlavik.Compta.ComptaGenerale.Contracts.TableauBordMigrationSoapV1), "ObtenirListeIndicateurPartagesAsync", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                                parameterobject_Internal})));
                }
                catch (System.Exception ex) {
                    if (this.OnExceptionCall(ex, callCounter)) {
                        callCounter = (callCounter + 1);
                        continue;
                    }
                    throw;
                }
            }
        }
        finally {
            this.AfterCall("ObtenirListeIndicateurPartagesAsync");
        }
    }
    
    /// <summary>
    /// Blocking ObtenirListeIndicateurDossier through CallMethod; the one-element parameter array
    /// matches the single request argument.
    /// </summary>
    public virtual Lanlavik.Compta.ComptaGenerale.Entities.ObtenirListeIndicateurDossierResponse ObtenirListeIndicateurDossier(Lanlavik.Compta.ComptaGenerale.Entities.ObtenirListeIndicateurDossierRequest request) {
        this.BeforeCall("ObtenirListeIndicateurDossier");
        int callCounter = 0;
        try {
            while (true) {
                try {
                    Lanlavik.ServiceModel.SingleChannelCallParameter parameterobject_Internal = new Lanlavik.ServiceModel.SingleChannelCallParameter(request, typeof(Lanlavik.Compta.ComptaGenerale.Entities.ObtenirListeIndicateurDossierRequest), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                    // The string "ObtenirListeIndicateurDossier" ties this method to the contract
                    // operation; renaming the method without changing this string leaves
                    // CallMethod asked for the old name.
                    return ((Lanlavik.Compta.ComptaGenerale.Entities.ObtenirListeIndicateurDossierResponse)(this.CallMethod(typeof(Lanlavik.Compta.ComptaGenerale.Contracts.TableauBordMigrationSoapV1), "ObtenirListeIndicateurDossier", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                                parameterobject_Internal})));
                }
                catch (System.Exception ex) {
                    if (this.OnExceptionCall(ex, callCounter)) {
                        callCounter = (callCounter + 1);
                        continue;
                    }
                    throw;
                }
            }
        }
        finally {
            this.AfterCall("ObtenirListeIndicateurDossier");
        }
    }
    
    /// <summary>
    /// Task form of ObtenirListeIndicateurDossier through the single-channel caller.
    /// </summary>
    public virtual System.Threading.Tasks.Task<Lanlavik.Compta.ComptaGenerale.Entities.ObtenirListeIndicateurDossierResponse> ObtenirListeIndicateurDossierAsync(Lanlavik.Compta.ComptaGenerale.Entities.ObtenirListeIndicateurDossierRequest request) {
        this.BeforeCall("ObtenirListeIndicateurDossierAsync");
        int callCounter = 0;
        try {
            while (true) {
                try {
                    Lanlavik.ServiceModel.SingleChannelCallParameter parameterobject_Internal = new Lanlavik.ServiceModel.SingleChannelCallParameter(request, typeof(Lanlavik.Compta.ComptaGenerale.Entities.ObtenirListeIndicateurDossierRequest), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                    // The cast target is Task of the response type, so CallMethod is expected to
                    // return the task for the operation named with the Async suffix.
                    return ((System.Threading.Tasks.Task<Lanlavik.Compta.ComptaGenerale.Entities.ObtenirListeIndicateurDossierResponse>)(this.CallMethod(typeof(Lanlavik.Compta.ComptaGenerale.Contracts.TableauBordMigrationSoapV1), "ObtenirListeIndicateurDossierAsync", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                                parameterobject_Internal})));
                }
                catch (System.Exception ex) {
                    if (this.OnExceptionCall(ex, callCounter)) {
                        callCounter = (callCounter + 1);
                        continue;
                    }
                    throw;
                }
            }
        }
        finally {
            this.AfterCall("ObtenirListeIndicateurDossierAsync");
        }
    }
    
    /// <summary>
    /// Blocking ObtenirListeDonneeSaisieDossier through CallMethod, retried while OnExceptionCall
    /// returns true.
    /// </summary>
    public virtual Lanlavik.Compta.ComptaGenerale.Entities.ObtenirListeDonneeSaisieDossierResponse ObtenirListeDonneeSaisieDossier(Lanlavik.Compta.ComptaGenerale.Entities.ObtenirListeDonneeSaisieDossierRequest request) {
        this.BeforeCall("ObtenirListeDonneeSaisieDossier");
        int callCounter = 0;
        try {
            while (true) {
                try {
                    // The declared type passed here is the request type, even when the request
                    // argument is null.
                    Lanlavik.ServiceModel.SingleChannelCallParameter parameterobject_Internal = new Lanlavik.ServiceModel.SingleChannelCallParameter(request, typeof(Lanlavik.Compta.ComptaGenerale.Entities.ObtenirListeDonneeSaisieDossierRequest), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                    return ((Lanlavik.Compta.ComptaGenerale.Entities.ObtenirListeDonneeSaisieDossierResponse)(this.CallMethod(typeof(Lanlavik.Compta.ComptaGenerale.Contracts.TableauBordMigrationSoapV1), "ObtenirListeDonneeSaisieDossier", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                                parameterobject_Internal})));
                }
                catch (System.Exception ex) {
                    if (this.OnExceptionCall(ex, callCounter)) {
                        callCounter = (callCounter + 1);
                        continue;
                    }
                    throw;
                }
            }
        }
        finally {
            this.AfterCall("ObtenirListeDonneeSaisieDossier");
        }
    }
    
    /// <summary>
    /// Task form of ObtenirListeDonneeSaisieDossier; as with the other Task forms, AfterCall runs
    /// once the task has been returned.
    /// </summary>
    public virtual System.Threading.Tasks.Task<Lanlavik.Compta.ComptaGenerale.Entities.ObtenirListeDonneeSaisieDossierResponse> ObtenirListeDonneeSaisieDossierAsync(Lanlavik.Compta.ComptaGenerale.Entities.ObtenirListeDonneeSaisieDossierRequest request) {
        this.BeforeCall("ObtenirListeDonneeSaisieDossierAsync");
        int callCounter = 0;
        try {
            while (true) {
                try {
                    Lanlavik.ServiceModel.SingleChannelCallParameter parameterobject_Internal = new Lanlavik.ServiceModel.SingleChannelCallParameter(request, typeof(Lanlavik.Compta.ComptaGenerale.Entities.ObtenirListeDonneeSaisieDossierRequest), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                    // Example: if CallMethod throws before returning a task, OnExceptionCall(ex,
                    // 0) decides on a retry; if it returns a task that later faults, the caller
                    // sees that fault only on await.
                    return ((System.Threading.Tasks.Task<Lanlavik.Compta.ComptaGenerale.Entities.ObtenirListeDonneeSaisieDossierResponse>)(this.CallMethod(typeof(Lanlavik.Compta.ComptaGenerale.Contracts.TableauBordMigrationSoapV1), "ObtenirListeDonneeSaisieDossierAsync", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                                parameterobject_Internal})));
                }
                catch (System.Exception ex) {
                    if (this.OnExceptionCall(ex, callCounter)) {
                        callCounter = (callCounter + 1);
                        continue;
                    }
                    throw;
                }
            }
        }
        finally {
            // Closes the bracket opened by BeforeCall with the same Async-suffixed name, once per
            // call regardless of how many attempts were made.
            this.AfterCall("ObtenirListeDonneeSaisieDossierAsync");
        }
    }
}
