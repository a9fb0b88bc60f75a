/*
 * Exposes the CommunicationV2 operations by forwarding each one to the InnerInterface inherited
 * from ServiceProxyBase, and wraps every forwarded call in the same bracket of hooks. Each method
 * calls BeforeCall with its own name and then loops. In the loop it invokes the inner operation;
 * if that throws, it asks OnExceptionCall whether to try again, passing the number of failures so
 * far. A true answer repeats the call with the same request, and a false one rethrows the caught
 * exception. Once BeforeCall has returned, AfterCall with the same name runs exactly once per
 * public call; for the Async methods, this bracket only spans the moment the Task is obtained.
 */
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancairesTampon.JeDeclare
{
    /// <summary>
    /// The base is parameterised with CommunicationV2Dynamic_ForWCF and supplies InnerInterface and
    /// the BeforeCall, OnExceptionCall and AfterCall hooks used below. Every operation is virtual,
    /// so a subclass can override one of them without touching the others.
    /// </summary>
    public class CommunicationV2Dynamic_ForWCF_Adapter : Lanlavik.ServiceModel.Runtime.Proxies.ServiceProxyBase<CommunicationV2Dynamic_ForWCF>, CommunicationV2
    {
        /// <summary>
        /// Construction d'une instance du proxy à partir d'un fichier de configuration contenant les informations nécessaires à l'accès du service.
        /// </summary>
        /// <param name="endpointConfigurationName">Nom du endpoint dans le fichier de configuration.</param>
        /// <param name="wcfFileConfig">Nom du fichier de configuration contenant les informations nécessaires à l'accès au service WCF.</param>
        /// <param name="context">Contexte du client (identité utilisateur, clé de langue...)</param>
        /// <param name="serviceProvider">Accès aux services internes d'un client cfgip</param>
        public CommunicationV2Dynamic_ForWCF_Adapter(string endpointConfigurationName, string wcfFileConfig, Lanlavik.ServiceModel.ClientContextBase context, Lanlavik.ServiceModel.ServiceProvider serviceProvider) : base(endpointConfigurationName, wcfFileConfig, context, serviceProvider)
        { 
        }
        
        /// <summary>
        /// The result is whatever the inner call returns on the first attempt that does not throw.
        /// Example: if the first attempt throws, OnExceptionCall(e, 0) returns true and the second
        /// attempt succeeds, then the caller gets that second response and sees no exception.
        /// </summary>
        public virtual RemiseADispositionAccuseResponse1 RemiseADispositionAccuse(RemiseADispositionAccuseRequest1 request)
        {
            // This runs before the try, so if BeforeCall throws, no attempt is made and the
            // finally block does not run AfterCall for this call.
            this.BeforeCall("RemiseADispositionAccuse");
            // Holds the number of failed attempts before the current one: 0 when the first attempt
            // fails, 1 when the second fails, and so on.
            int retry= 0;
            try
            {
                // The loop has no exit condition of its own. It ends only by returning a result or
                // by rethrowing, so any limit on the number of attempts has to come from
                // OnExceptionCall's answer.
                while (true)
                {
                    try
                    {
                        // The same request instance is passed on every attempt; it is not rebuilt
                        // between retries.
                        return this.InnerInterface.RemiseADispositionAccuse(request);
                    }
                    catch (System.Exception e)
                    {
                        // Every exception type is caught here and handed over with the current
                        // failure count. OnExceptionCall alone decides between another attempt and
                        // failing the call. If OnExceptionCall itself throws, that exception
                        // leaves the method instead, and AfterCall still runs.
                        if (this.OnExceptionCall(e, retry))
                        {
                            // This is incremented only on the retry path. After two failed
                            // attempts followed by a success, retry has reached 2, and
                            // OnExceptionCall has seen 0 and then 1.
                            retry++;
                            continue;
                        }
                        else
                        {
                            // A bare throw rethrows the caught exception with its original stack
                            // trace instead of restarting the trace at this line.
                            throw;
                        }
                    }
                }
            }
            finally
            {
                // This runs after the loop ends, by return or by rethrow, and not after each
                // attempt. BeforeCall and AfterCall therefore stay paired one to one even when
                // several attempts are made.
                this.AfterCall("RemiseADispositionAccuse");
            }
        }
        
        /// <summary>
        /// Returns the inner Task without awaiting it. The try and catch only see exceptions thrown
        /// while the inner method is producing the Task. A Task that later completes faulted
        /// reaches the caller unchanged and is not retried.
        /// </summary>
        public virtual System.Threading.Tasks.Task<RemiseADispositionAccuseResponse1> RemiseADispositionAccuseAsync(RemiseADispositionAccuseRequest1 request)
        {
            // The name passed here carries the Async suffix, which sets it apart from the
            // synchronous method. It must match the string given to AfterCall in the finally
            // block.
            this.BeforeCall("RemiseADispositionAccuseAsync");
            int retry= 0;
            try
            {
                while (true)
                {
                    try
                    {
                        // This returns as soon as the Task object exists, so the loop repeats only
                        // if obtaining it throws.
                        return this.InnerInterface.RemiseADispositionAccuseAsync(request);
                    }
                    catch (System.Exception e)
                    {
                        // The retry decision applies only to synchronous throws from the inner
                        // Async method, with the same failure count as in the blocking version.
                        if (this.OnExceptionCall(e, retry))
                        {
                            retry++;
                            continue;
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
                // This runs when the Task is handed back, which can be before the operation behind
                // it has completed. Work that must follow completion cannot rely on this hook.
                this.AfterCall("RemiseADispositionAccuseAsync");
            }
        }
        
        /// <summary>
        /// This has the same bracket as RemiseADispositionAccuse but forwards to the inner
        /// ListeDisponibiliteV2 operation. The hook name must be the same string at entry and in
        /// the finally block.
        /// </summary>
        public virtual ListeDisponibiliteV2Response1 ListeDisponibiliteV2(ListeDisponibiliteV2Request1 request)
        {
            this.BeforeCall("ListeDisponibiliteV2");
            int retry= 0;
            try
            {
                while (true)
                {
                    try
                    {
                        return this.InnerInterface.ListeDisponibiliteV2(request);
                    }
                    catch (System.Exception e)
                    {
                        if (this.OnExceptionCall(e, retry))
                        {
                            retry++;
                            continue;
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
                this.AfterCall("ListeDisponibiliteV2");
            }
        }
        
        /// <summary>
        /// The Task-returning form of ListeDisponibiliteV2 follows the same rule: only an exception
        /// raised while obtaining the Task can trigger a retry, and a fault inside the Task cannot.
        /// </summary>
        public virtual System.Threading.Tasks.Task<ListeDisponibiliteV2Response1> ListeDisponibiliteV2Async(ListeDisponibiliteV2Request1 request)
        {
            this.BeforeCall("ListeDisponibiliteV2Async");
            int retry= 0;
            try
            {
                while (true)
                {
                    try
                    {
                        return this.InnerInterface.ListeDisponibiliteV2Async(request);
                    }
                    catch (System.Exception e)
                    {
                        if (this.OnExceptionCall(e, retry))
                        {
                            retry++;
                            continue;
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
                this.AfterCall("ListeDisponibiliteV2Async");
            }
        }
        
        /// <summary>
        /// This forwards RemiseADispositionReception with the shared retry loop. The response comes
        /// from the first attempt that OnExceptionCall does not have to judge.
        /// </summary>
        public virtual RemiseADispositionReceptionResponse1 RemiseADispositionReception(RemiseADispositionReceptionRequest1 request)
        {
            this.BeforeCall("RemiseADispositionReception");
            int retry= 0;
            try
            {
                while (true)
                {
                    try
                    {
                        return this.InnerInterface.RemiseADispositionReception(request);
                    }
                    catch (System.Exception e)
                    {
                        if (this.OnExceptionCall(e, retry))
                        {
                            retry++;
                            continue;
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
                this.AfterCall("RemiseADispositionReception");
            }
        }
        
        /// <summary>
        /// The Async twin of RemiseADispositionReception. Its AfterCall can fire before the
        /// returned Task finishes, as in the other Async methods.
        /// </summary>
        public virtual System.Threading.Tasks.Task<RemiseADispositionReceptionResponse1> RemiseADispositionReceptionAsync(RemiseADispositionReceptionRequest1 request)
        {
            this.BeforeCall("RemiseADispositionReceptionAsync");
            int retry= 0;
            try
            {
                while (true)
                {
                    try
                    {
                        return this.InnerInterface.RemiseADispositionReceptionAsync(request);
                    }
                    catch (System.Exception e)
                    {
                        if (this.OnExceptionCall(e, retry))
                        {
                            retry++;
                            continue;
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
                this.AfterCall("RemiseADispositionReceptionAsync");
            }
        }
        
        /// <summary>
        /// This forwards DemandeAccuse. A failure that OnExceptionCall refuses to retry reaches the
        /// caller as the original exception, with nothing wrapped around it.
        /// </summary>
        public virtual DemandeAccuseResponse1 DemandeAccuse(DemandeAccuseRequest1 request)
        {
            this.BeforeCall("DemandeAccuse");
            int retry= 0;
            try
            {
                while (true)
                {
                    try
                    {
                        return this.InnerInterface.DemandeAccuse(request);
                    }
                    catch (System.Exception e)
                    {
                        if (this.OnExceptionCall(e, retry))
                        {
                            retry++;
                            continue;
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
                this.AfterCall("DemandeAccuse");
            }
        }
        
        /// <summary>
        /// The Async form of DemandeAccuse. The returned Task is the inner one, passed through
        /// without continuation or wrapping.
        /// </summary>
        public virtual System.Threading.Tasks.Task<DemandeAccuseResponse1> DemandeAccuseAsync(DemandeAccuseRequest1 request)
        {
            this.BeforeCall("DemandeAccuseAsync");
            int retry= 0;
            try
            {
                while (true)
                {
                    try
                    {
                        return this.InnerInterface.DemandeAccuseAsync(request);
                    }
                    catch (System.Exception e)
                    {
                        if (this.OnExceptionCall(e, retry))
                        {
                            retry++;
                            continue;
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
                this.AfterCall("DemandeAccuseAsync");
            }
        }
        
        /// <summary>
        /// This forwards DeposeInterchange. Each attempt resends the identical request object, so
        /// the inner operation may receive it more than once when retries occur.
        /// </summary>
        public virtual DeposeInterchangeResponse1 DeposeInterchange(DeposeInterchangeRequest1 request)
        {
            this.BeforeCall("DeposeInterchange");
            int retry= 0;
            try
            {
                while (true)
                {
                    try
                    {
                        return this.InnerInterface.DeposeInterchange(request);
                    }
                    catch (System.Exception e)
                    {
                        if (this.OnExceptionCall(e, retry))
                        {
                            retry++;
                            continue;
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
                this.AfterCall("DeposeInterchange");
            }
        }
        
        /// <summary>
        /// The Async form of DeposeInterchange. A retry happens only when obtaining the Task
        /// throws, so a request whose Task was already created is not resent by this method.
        /// </summary>
        public virtual System.Threading.Tasks.Task<DeposeInterchangeResponse1> DeposeInterchangeAsync(DeposeInterchangeRequest1 request)
        {
            this.BeforeCall("DeposeInterchangeAsync");
            int retry= 0;
            try
            {
                while (true)
                {
                    try
                    {
                        return this.InnerInterface.DeposeInterchangeAsync(request);
                    }
                    catch (System.Exception e)
                    {
                        if (this.OnExceptionCall(e, retry))
                        {
                            retry++;
                            continue;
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
                this.AfterCall("DeposeInterchangeAsync");
            }
        }
        
        /// <summary>
        /// This forwards ListeDisponibilite and is separate from ListeDisponibiliteV2 above. It has
        /// its own request and response types and its own hook name.
        /// </summary>
        public virtual ListeDisponibiliteResponse1 ListeDisponibilite(ListeDisponibiliteRequest1 request)
        {
            this.BeforeCall("ListeDisponibilite");
            int retry= 0;
            try
            {
                while (true)
                {
                    try
                    {
                        return this.InnerInterface.ListeDisponibilite(request);
                    }
                    catch (System.Exception e)
                    {
                        if (this.OnExceptionCall(e, retry))
                        {
                            retry++;
                            continue;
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
                this.AfterCall("ListeDisponibilite");
            }
        }
        
        /// <summary>
        /// The Async form of ListeDisponibilite, with the same hook pairing and the same limits on
        /// what the catch can see.
        /// </summary>
        public virtual System.Threading.Tasks.Task<ListeDisponibiliteResponse1> ListeDisponibiliteAsync(ListeDisponibiliteRequest1 request)
        {
            this.BeforeCall("ListeDisponibiliteAsync");
            int retry= 0;
            try
            {
                while (true)
                {
                    try
                    {
                        return this.InnerInterface.ListeDisponibiliteAsync(request);
                    }
                    catch (System.Exception e)
                    {
                        if (this.OnExceptionCall(e, retry))
                        {
                            retry++;
                            continue;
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
                this.AfterCall("ListeDisponibiliteAsync");
            }
        }
        
        /// <summary>
        /// This forwards DeposeIncident. The hooks are called as "DeposeIncident" on both sides of
        /// the loop, whatever the number of attempts.
        /// </summary>
        public virtual DeposeIncidentResponse1 DeposeIncident(DeposeIncidentRequest1 request)
        {
            this.BeforeCall("DeposeIncident");
            int retry= 0;
            try
            {
                while (true)
                {
                    try
                    {
                        return this.InnerInterface.DeposeIncident(request);
                    }
                    catch (System.Exception e)
                    {
                        if (this.OnExceptionCall(e, retry))
                        {
                            retry++;
                            continue;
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
                this.AfterCall("DeposeIncident");
            }
        }
        
        /// <summary>
        /// The Async form of DeposeIncident. As in the other Async methods, a Task that completes
        /// faulted is handed to the caller and never goes through OnExceptionCall.
        /// </summary>
        public virtual System.Threading.Tasks.Task<DeposeIncidentResponse1> DeposeIncidentAsync(DeposeIncidentRequest1 request)
        {
            this.BeforeCall("DeposeIncidentAsync");
            int retry= 0;
            try
            {
                while (true)
                {
                    try
                    {
                        return this.InnerInterface.DeposeIncidentAsync(request);
                    }
                    catch (System.Exception e)
                    {
                        if (this.OnExceptionCall(e, retry))
                        {
                            retry++;
                            continue;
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
                // This pairs with the BeforeCall at entry and runs once the Task is returned or
                // the last synchronous exception is rethrown.
                this.AfterCall("DeposeIncidentAsync");
            }
        }
    }
}
