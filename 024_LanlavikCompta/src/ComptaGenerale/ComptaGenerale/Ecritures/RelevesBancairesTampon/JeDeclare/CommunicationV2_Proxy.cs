/*
 * Client implementation of the CommunicationV2 contract that sends seven request/response
 * operations over a single channel, each in a blocking form and a Task-returning form. Every
 * method wraps its request in a SingleChannelCallParameter tagged with the request type. It then
 * calls CallMethod with typeof(CommunicationV2) and the operation name, and casts the untyped
 * reply to the response type or to a Task of it. BeforeCall runs once before the first attempt,
 * OnExceptionCall decides after each failure whether to try again with a higher retry count, and
 * AfterCall runs once in a finally block. The class holds no fields, so its calls share only the
 * state kept by SingleChannelProxyBase.
 */
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancairesTampon.JeDeclare {
    
    /// <summary>
    /// Methods are virtual, so a subclass can change the call path of a single operation without
    /// touching the others.
    /// </summary>
    public class CommunicationV2_Proxy : Lanlavik.ServiceModel.Runtime.Proxies.SingleChannelProxyBase, CommunicationV2 {
        
        /// <summary>
        /// The three constructor arguments only pass through to SingleChannelProxyBase.
        /// </summary>
        public CommunicationV2_Proxy(Lanlavik.ServiceModel.SingleChannelCaller caller, Lanlavik.ServiceModel.ServiceProvider serviceProvider, Lanlavik.ServiceModel.ClientContextBase clientContext) : 
                base(caller, serviceProvider, clientContext) {
        }
        
        /// <summary>
        /// Blocking form: the method returns only after CallMethod has produced the response
        /// object, so the retry loop covers any exception raised while producing it.
        /// </summary>
        public virtual RemiseADispositionAccuseResponse1 RemiseADispositionAccuse(RemiseADispositionAccuseRequest1 request) {
            // Reported once per call, outside the retry loop. The same literal is repeated in
            // AfterCall and must stay equal to the operation name used below.
            this.BeforeCall("RemiseADispositionAccuse");
            try {
                // Counts the retries granted so far. A first failure is judged with 0; if
                // OnExceptionCall returns true, the next failure is judged with 1.
                System.Int32 retryCount = 0;
                while (true) {
                    try {
                        // The request type is passed explicitly, so the declared type does not
                        // depend on the runtime value of request.
                        Lanlavik.ServiceModel.SingleChannelCallParameter parameter1 = new Lanlavik.ServiceModel.SingleChannelCallParameter(request, typeof(RemiseADispositionAccuseRequest1), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // A reply of any other type makes this cast throw InvalidCastException
                        // inside the try, so it also reaches OnExceptionCall and may be retried.
                        RemiseADispositionAccuseResponse1 result = ((RemiseADispositionAccuseResponse1)(this.CallMethod(typeof(CommunicationV2), "RemiseADispositionAccuse", parameter1)));
                        return result;
                    }
                    catch (System.Exception e) {
                        // Example: fail, fail, succeed. OnExceptionCall is called with 0 and then
                        // with 1, and the result comes from the third attempt.
                        if (this.OnExceptionCall(e, retryCount)) {
                            retryCount = (retryCount + 1);
                        }
                        else {
                            // throw; keeps the original exception and its stack trace.
                            throw;
                        }
                    }
                }
            }
            finally {
                // Runs once, whether the call returned or the final failure was rethrown.
                this.AfterCall("RemiseADispositionAccuse");
            }
        }

        /// <summary>
        /// Task-returning form: nothing is awaited, so the retry loop only sees exceptions thrown
        /// while CallMethod produces the Task. A Task that faults later is not handled here and
        /// reaches whoever awaits it.
        /// </summary>
        public virtual System.Threading.Tasks.Task<RemiseADispositionAccuseResponse1> RemiseADispositionAccuseAsync(RemiseADispositionAccuseRequest1 request) {
            this.BeforeCall("RemiseADispositionAccuseAsync");
            try {
                System.Int32 retryCount = 0;
                while (true) {
                    try {
                        Lanlavik.ServiceModel.SingleChannelCallParameter parameter1 = new Lanlavik.ServiceModel.SingleChannelCallParameter(request, typeof(RemiseADispositionAccuseRequest1), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // Passes the Async member's own name rather than the blocking one's, so
                        // the two forms reach CallMethod under different names.
                        System.Threading.Tasks.Task<RemiseADispositionAccuseResponse1> result = ((System.Threading.Tasks.Task<RemiseADispositionAccuseResponse1>)(this.CallMethod(typeof(CommunicationV2), "RemiseADispositionAccuseAsync", parameter1)));
                        return result;
                    }
                    catch (System.Exception e) {
                        if (this.OnExceptionCall(e, retryCount)) {
                            retryCount = (retryCount + 1);
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                // Since nothing is awaited, AfterCall runs as soon as the Task is handed back,
                // which can be before the operation has completed.
                this.AfterCall("RemiseADispositionAccuseAsync");
            }
        }

        /// <summary>
        /// Same blocking path as RemiseADispositionAccuse, with ListeDisponibiliteV2Request1 and
        /// ListeDisponibiliteV2Response1 as the typed request and reply.
        /// </summary>
        public virtual ListeDisponibiliteV2Response1 ListeDisponibiliteV2(ListeDisponibiliteV2Request1 request) {
            this.BeforeCall("ListeDisponibiliteV2");
            try {
                System.Int32 retryCount = 0;
                while (true) {
                    try {
                        Lanlavik.ServiceModel.SingleChannelCallParameter parameter1 = new Lanlavik.ServiceModel.SingleChannelCallParameter(request, typeof(ListeDisponibiliteV2Request1), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // The cast is the only place the reply type is checked. Renaming the
                        // response type needs no change to the string, but renaming the operation
                        // does.
                        ListeDisponibiliteV2Response1 result = ((ListeDisponibiliteV2Response1)(this.CallMethod(typeof(CommunicationV2), "ListeDisponibiliteV2", parameter1)));
                        return result;
                    }
                    catch (System.Exception e) {
                        if (this.OnExceptionCall(e, retryCount)) {
                            retryCount = (retryCount + 1);
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("ListeDisponibiliteV2");
            }
        }

        /// <summary>
        /// As with the other Task forms, retries cover only a failure while CallMethod produces the
        /// Task, not a Task that faults afterwards.
        /// </summary>
        public virtual System.Threading.Tasks.Task<ListeDisponibiliteV2Response1> ListeDisponibiliteV2Async(ListeDisponibiliteV2Request1 request) {
            this.BeforeCall("ListeDisponibiliteV2Async");
            try {
                System.Int32 retryCount = 0;
                while (true) {
                    try {
                        Lanlavik.ServiceModel.SingleChannelCallParameter parameter1 = new Lanlavik.ServiceModel.SingleChannelCallParameter(request, typeof(ListeDisponibiliteV2Request1), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // The cast needs a Task whose result type is
                        // ListeDisponibiliteV2Response1. A Task of another type fails here and
                        // goes to OnExceptionCall.
                        System.Threading.Tasks.Task<ListeDisponibiliteV2Response1> result = ((System.Threading.Tasks.Task<ListeDisponibiliteV2Response1>)(this.CallMethod(typeof(CommunicationV2), "ListeDisponibiliteV2Async", parameter1)));
                        return result;
                    }
                    catch (System.Exception e) {
                        if (this.OnExceptionCall(e, retryCount)) {
                            retryCount = (retryCount + 1);
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("ListeDisponibiliteV2Async");
            }
        }

        /// <summary>
        /// Blocking call for RemiseADispositionReception. The request is sent as a single parameter
        /// with modifier None, like every operation in this class.
        /// </summary>
        public virtual RemiseADispositionReceptionResponse1 RemiseADispositionReception(RemiseADispositionReceptionRequest1 request) {
            this.BeforeCall("RemiseADispositionReception");
            try {
                System.Int32 retryCount = 0;
                while (true) {
                    try {
                        Lanlavik.ServiceModel.SingleChannelCallParameter parameter1 = new Lanlavik.ServiceModel.SingleChannelCallParameter(request, typeof(RemiseADispositionReceptionRequest1), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        RemiseADispositionReceptionResponse1 result = ((RemiseADispositionReceptionResponse1)(this.CallMethod(typeof(CommunicationV2), "RemiseADispositionReception", parameter1)));
                        return result;
                    }
                    catch (System.Exception e) {
                        // When this returns false, the loop is left by rethrowing. When it returns
                        // true, the parameter is rebuilt and CallMethod is called again with the
                        // same request object.
                        if (this.OnExceptionCall(e, retryCount)) {
                            retryCount = (retryCount + 1);
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("RemiseADispositionReception");
            }
        }

        /// <summary>
        /// Task form of RemiseADispositionReception. A granted retry calls CallMethod again, and
        /// the caller receives only the Task from the attempt that did not throw.
        /// </summary>
        public virtual System.Threading.Tasks.Task<RemiseADispositionReceptionResponse1> RemiseADispositionReceptionAsync(RemiseADispositionReceptionRequest1 request) {
            this.BeforeCall("RemiseADispositionReceptionAsync");
            try {
                System.Int32 retryCount = 0;
                while (true) {
                    try {
                        Lanlavik.ServiceModel.SingleChannelCallParameter parameter1 = new Lanlavik.ServiceModel.SingleChannelCallParameter(request, typeof(RemiseADispositionReceptionRequest1), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        System.Threading.Tasks.Task<RemiseADispositionReceptionResponse1> result = ((System.Threading.Tasks.Task<RemiseADispositionReceptionResponse1>)(this.CallMethod(typeof(CommunicationV2), "RemiseADispositionReceptionAsync", parameter1)));
                        return result;
                    }
                    catch (System.Exception e) {
                        if (this.OnExceptionCall(e, retryCount)) {
                            retryCount = (retryCount + 1);
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                // The Async name is reported here, so monitoring in BeforeCall and AfterCall can
                // tell the two forms apart.
                this.AfterCall("RemiseADispositionReceptionAsync");
            }
        }

        /// <summary>
        /// Blocking DemandeAccuse. The reply is returned as cast, without its contents being
        /// inspected.
        /// </summary>
        public virtual DemandeAccuseResponse1 DemandeAccuse(DemandeAccuseRequest1 request) {
            this.BeforeCall("DemandeAccuse");
            try {
                System.Int32 retryCount = 0;
                while (true) {
                    try {
                        Lanlavik.ServiceModel.SingleChannelCallParameter parameter1 = new Lanlavik.ServiceModel.SingleChannelCallParameter(request, typeof(DemandeAccuseRequest1), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        DemandeAccuseResponse1 result = ((DemandeAccuseResponse1)(this.CallMethod(typeof(CommunicationV2), "DemandeAccuse", parameter1)));
                        return result;
                    }
                    catch (System.Exception e) {
                        // Because retryCount is passed on every failure, the retry decision can
                        // depend on both the exception and how many retries were already granted.
                        if (this.OnExceptionCall(e, retryCount)) {
                            retryCount = (retryCount + 1);
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("DemandeAccuse");
            }
        }

        /// <summary>
        /// Task form of DemandeAccuse. BeforeCall and AfterCall receive the Async name, so the two
        /// forms are reported separately.
        /// </summary>
        public virtual System.Threading.Tasks.Task<DemandeAccuseResponse1> DemandeAccuseAsync(DemandeAccuseRequest1 request) {
            this.BeforeCall("DemandeAccuseAsync");
            try {
                System.Int32 retryCount = 0;
                while (true) {
                    try {
                        Lanlavik.ServiceModel.SingleChannelCallParameter parameter1 = new Lanlavik.ServiceModel.SingleChannelCallParameter(request, typeof(DemandeAccuseRequest1), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        System.Threading.Tasks.Task<DemandeAccuseResponse1> result = ((System.Threading.Tasks.Task<DemandeAccuseResponse1>)(this.CallMethod(typeof(CommunicationV2), "DemandeAccuseAsync", parameter1)));
                        return result;
                    }
                    catch (System.Exception e) {
                        if (this.OnExceptionCall(e, retryCount)) {
                            retryCount = (retryCount + 1);
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("DemandeAccuseAsync");
            }
        }

        /// <summary>
        /// Blocking DeposeInterchange. A granted retry sends the same request object again, so how
        /// often it is sent depends only on OnExceptionCall.
        /// </summary>
        public virtual DeposeInterchangeResponse1 DeposeInterchange(DeposeInterchangeRequest1 request) {
            this.BeforeCall("DeposeInterchange");
            try {
                System.Int32 retryCount = 0;
                while (true) {
                    try {
                        Lanlavik.ServiceModel.SingleChannelCallParameter parameter1 = new Lanlavik.ServiceModel.SingleChannelCallParameter(request, typeof(DeposeInterchangeRequest1), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        DeposeInterchangeResponse1 result = ((DeposeInterchangeResponse1)(this.CallMethod(typeof(CommunicationV2), "DeposeInterchange", parameter1)));
                        return result;
                    }
                    catch (System.Exception e) {
                        if (this.OnExceptionCall(e, retryCount)) {
                            retryCount = (retryCount + 1);
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("DeposeInterchange");
            }
        }

        /// <summary>
        /// Task form of DeposeInterchange. Exceptions raised while awaiting the returned Task
        /// bypass both OnExceptionCall and this method's finally block, which has already run.
        /// </summary>
        public virtual System.Threading.Tasks.Task<DeposeInterchangeResponse1> DeposeInterchangeAsync(DeposeInterchangeRequest1 request) {
            this.BeforeCall("DeposeInterchangeAsync");
            try {
                System.Int32 retryCount = 0;
                while (true) {
                    try {
                        Lanlavik.ServiceModel.SingleChannelCallParameter parameter1 = new Lanlavik.ServiceModel.SingleChannelCallParameter(request, typeof(DeposeInterchangeRequest1), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        System.Threading.Tasks.Task<DeposeInterchangeResponse1> result = ((System.Threading.Tasks.Task<DeposeInterchangeResponse1>)(this.CallMethod(typeof(CommunicationV2), "DeposeInterchangeAsync", parameter1)));
                        return result;
                    }
                    catch (System.Exception e) {
                        if (this.OnExceptionCall(e, retryCount)) {
                            retryCount = (retryCount + 1);
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("DeposeInterchangeAsync");
            }
        }

        /// <summary>
        /// Blocking ListeDisponibilite, the counterpart of ListeDisponibiliteV2. It uses its own
        /// request and response types and is sent under its own operation name.
        /// </summary>
        public virtual ListeDisponibiliteResponse1 ListeDisponibilite(ListeDisponibiliteRequest1 request) {
            this.BeforeCall("ListeDisponibilite");
            try {
                System.Int32 retryCount = 0;
                while (true) {
                    try {
                        Lanlavik.ServiceModel.SingleChannelCallParameter parameter1 = new Lanlavik.ServiceModel.SingleChannelCallParameter(request, typeof(ListeDisponibiliteRequest1), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        ListeDisponibiliteResponse1 result = ((ListeDisponibiliteResponse1)(this.CallMethod(typeof(CommunicationV2), "ListeDisponibilite", parameter1)));
                        return result;
                    }
                    catch (System.Exception e) {
                        if (this.OnExceptionCall(e, retryCount)) {
                            retryCount = (retryCount + 1);
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("ListeDisponibilite");
            }
        }

        /// <summary>
        /// Task form of ListeDisponibilite. It follows the same rules as the other Task forms: one
        /// BeforeCall, synchronous retries only, and AfterCall once the Task is returned.
        /// </summary>
        public virtual System.Threading.Tasks.Task<ListeDisponibiliteResponse1> ListeDisponibiliteAsync(ListeDisponibiliteRequest1 request) {
            this.BeforeCall("ListeDisponibiliteAsync");
            try {
                System.Int32 retryCount = 0;
                while (true) {
                    try {
                        Lanlavik.ServiceModel.SingleChannelCallParameter parameter1 = new Lanlavik.ServiceModel.SingleChannelCallParameter(request, typeof(ListeDisponibiliteRequest1), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // The Task produced by CallMethod is returned as is, not wrapped or
                        // awaited, so its completion and any fault belong to the caller.
                        System.Threading.Tasks.Task<ListeDisponibiliteResponse1> result = ((System.Threading.Tasks.Task<ListeDisponibiliteResponse1>)(this.CallMethod(typeof(CommunicationV2), "ListeDisponibiliteAsync", parameter1)));
                        return result;
                    }
                    catch (System.Exception e) {
                        if (this.OnExceptionCall(e, retryCount)) {
                            retryCount = (retryCount + 1);
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("ListeDisponibiliteAsync");
            }
        }

        /// <summary>
        /// Blocking DeposeIncident, same pattern: one BeforeCall, attempts until success or a
        /// refused retry, then one AfterCall.
        /// </summary>
        public virtual DeposeIncidentResponse1 DeposeIncident(DeposeIncidentRequest1 request) {
            this.BeforeCall("DeposeIncident");
            try {
                System.Int32 retryCount = 0;
                while (true) {
                    try {
                        Lanlavik.ServiceModel.SingleChannelCallParameter parameter1 = new Lanlavik.ServiceModel.SingleChannelCallParameter(request, typeof(DeposeIncidentRequest1), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        DeposeIncidentResponse1 result = ((DeposeIncidentResponse1)(this.CallMethod(typeof(CommunicationV2), "DeposeIncident", parameter1)));
                        return result;
                    }
                    catch (System.Exception e) {
                        if (this.OnExceptionCall(e, retryCount)) {
                            retryCount = (retryCount + 1);
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("DeposeIncident");
            }
        }

        /// <summary>
        /// Task form of DeposeIncident. The returned Task is the one from the attempt that did not
        /// throw, unchanged.
        /// </summary>
        public virtual System.Threading.Tasks.Task<DeposeIncidentResponse1> DeposeIncidentAsync(DeposeIncidentRequest1 request) {
            this.BeforeCall("DeposeIncidentAsync");
            try {
                System.Int32 retryCount = 0;
                while (true) {
                    try {
                        Lanlavik.ServiceModel.SingleChannelCallParameter parameter1 = new Lanlavik.ServiceModel.SingleChannelCallParameter(request, typeof(DeposeIncidentRequest1), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        System.Threading.Tasks.Task<DeposeIncidentResponse1> result = ((System.Threading.Tasks.Task<DeposeIncidentResponse1>)(this.CallMethod(typeof(CommunicationV2), "DeposeIncidentAsync", parameter1)));
                        return result;
                    }
                    catch (System.Exception e) {
                        if (this.OnExceptionCall(e, retryCount)) {
                            retryCount = (retryCount + 1);
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                // As in every Task form here, this AfterCall marks the end of the synchronous part
                // of the call only.
                this.AfterCall("DeposeIncidentAsync");
            }
        }
    }
}
