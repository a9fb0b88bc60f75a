/*
 * Forwards each operation of the CommunicationV2 contract to the inner proxy exposed by
 * StandardServiceStubBase, and every method wraps its call in the same pattern. It first calls
 * BeforeCall with its own name, then loops: it invokes the matching InnerInterface method and
 * returns the result. On any exception it asks OnExceptionCall whether to try again, passing how
 * many retries it has already granted. True repeats the call with the same request object, and
 * false rethrows the original exception. AfterCall with the same name runs in a finally block, so
 * it follows both success and the final rethrow.
 */
using System;
using Lanlavik.ServiceModel.Runtime.Proxies;
using System.Threading.Tasks;

using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancairesTampon.JeDeclare;

#pragma warning disable 1591

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancairesTampon.JeDeclare
{
    /// <summary>
    /// Adaptateur relayant les appels au service avec nouvelles tentatives en cas d'exception.
    /// </summary>
    /// <remarks>
    /// Il s'agit de la définition de la classe <see cref="CommunicationV2_Adapter" />.<br />
    /// </remarks>
    public class CommunicationV2_Adapter : StandardServiceStubBase<CommunicationV2>, CommunicationV2Dynamic_ForWCF
    {
    #region Methodes.

        /// <summary>
        /// The retry counter starts at zero on each invocation, so retries granted in one call
        /// never carry over to the next. For example, if OnExceptionCall(ex, 0) returns true and
        /// OnExceptionCall(ex, 1) returns false, the request is sent twice and the second exception
        /// reaches the caller.
        /// </summary>
        public virtual RemiseADispositionAccuseResponse1 RemiseADispositionAccuse(RemiseADispositionAccuseRequest1 request)
        {
            // BeforeCall sits outside the try, so if it throws, neither the service call nor
            // AfterCall runs for this invocation.
            BeforeCall("RemiseADispositionAccuse");
            try
            {
                int nbTryExcept = 0;
                // No cap on attempts is set here. The loop ends only when the inner call returns
                // or OnExceptionCall returns false, so any limit or delay between attempts has to
                // come from OnExceptionCall.
                while (true)
                {
                    try
                    {
                        return base.InnerInterface.RemiseADispositionAccuse(request);
                    }
                    catch (Exception ex)
                    {
                        // The counter is incremented only after a retry is granted, so it equals
                        // the number of earlier retries. The bare throw rethrows the caught
                        // exception with its original stack trace.
                        if (OnExceptionCall(ex, nbTryExcept)) nbTryExcept++;
                        else throw;
                    }
                }
            }
            finally
            {
                // Runs exactly once per public call, however many attempts were made and whether
                // the call ended in a result or an exception.
                AfterCall("RemiseADispositionAccuse");
            }
        }
        /// <summary>
        /// Only exceptions thrown while the Task is being obtained reach this catch. Once the Task
        /// is returned, a fault reported through it goes to whoever awaits it and never passes
        /// through OnExceptionCall, so it is not retried.
        /// </summary>
        public virtual System.Threading.Tasks.Task<RemiseADispositionAccuseResponse1> RemiseADispositionAccuseAsync(RemiseADispositionAccuseRequest1 request)
        {
            BeforeCall("RemiseADispositionAccuseAsync");
            try
            {
                int nbTryExcept = 0;
                while (true)
                {
                    try
                    {
                        return base.InnerInterface.RemiseADispositionAccuseAsync(request);
                    }
                    catch (Exception ex)
                    {
                        if (OnExceptionCall(ex, nbTryExcept)) nbTryExcept++;
                        else throw;
                    }
                }
            }
            finally
            {
                // This finally runs as soon as the Task is handed back, so for Task-returning
                // methods AfterCall marks the start of the operation rather than its completion.
                AfterCall("RemiseADispositionAccuseAsync");
            }
        }
        /// <summary>
        /// Same wrapping as RemiseADispositionAccuse; only the inner operation and the name given
        /// to BeforeCall and AfterCall differ.
        /// </summary>
        public virtual ListeDisponibiliteV2Response1 ListeDisponibiliteV2(ListeDisponibiliteV2Request1 request)
        {
            BeforeCall("ListeDisponibiliteV2");
            try
            {
                int nbTryExcept = 0;
                while (true)
                {
                    try
                    {
                        return base.InnerInterface.ListeDisponibiliteV2(request);
                    }
                    catch (Exception ex)
                    {
                        if (OnExceptionCall(ex, nbTryExcept)) nbTryExcept++;
                        else throw;
                    }
                }
            }
            finally
            {
                AfterCall("ListeDisponibiliteV2");
            }
        }
        /// <summary>
        /// As with the other Task-returning wrappers, retries cover only synchronous failures in
        /// starting the call, not a faulted Task.
        /// </summary>
        public virtual System.Threading.Tasks.Task<ListeDisponibiliteV2Response1> ListeDisponibiliteV2Async(ListeDisponibiliteV2Request1 request)
        {
            BeforeCall("ListeDisponibiliteV2Async");
            try
            {
                int nbTryExcept = 0;
                while (true)
                {
                    try
                    {
                        return base.InnerInterface.ListeDisponibiliteV2Async(request);
                    }
                    catch (Exception ex)
                    {
                        if (OnExceptionCall(ex, nbTryExcept)) nbTryExcept++;
                        else throw;
                    }
                }
            }
            finally
            {
                AfterCall("ListeDisponibiliteV2Async");
            }
        }
        /// <summary>
        /// Synchronous wrapper, so an exception from the service call itself is seen by the catch
        /// and can be retried.
        /// </summary>
        public virtual RemiseADispositionReceptionResponse1 RemiseADispositionReception(RemiseADispositionReceptionRequest1 request)
        {
            BeforeCall("RemiseADispositionReception");
            try
            {
                int nbTryExcept = 0;
                while (true)
                {
                    try
                    {
                        return base.InnerInterface.RemiseADispositionReception(request);
                    }
                    catch (Exception ex)
                    {
                        if (OnExceptionCall(ex, nbTryExcept)) nbTryExcept++;
                        else throw;
                    }
                }
            }
            finally
            {
                AfterCall("RemiseADispositionReception");
            }
        }
        /// <summary>
        /// Task-returning counterpart of RemiseADispositionReception, with the same limit on which
        /// failures can be retried.
        /// </summary>
        public virtual System.Threading.Tasks.Task<RemiseADispositionReceptionResponse1> RemiseADispositionReceptionAsync(RemiseADispositionReceptionRequest1 request)
        {
            BeforeCall("RemiseADispositionReceptionAsync");
            try
            {
                int nbTryExcept = 0;
                while (true)
                {
                    try
                    {
                        return base.InnerInterface.RemiseADispositionReceptionAsync(request);
                    }
                    catch (Exception ex)
                    {
                        if (OnExceptionCall(ex, nbTryExcept)) nbTryExcept++;
                        else throw;
                    }
                }
            }
            finally
            {
                AfterCall("RemiseADispositionReceptionAsync");
            }
        }
        /// <summary>
        /// Every attempt reuses the caller's request instance. Nothing here rebuilds or copies it
        /// between attempts.
        /// </summary>
        public virtual DemandeAccuseResponse1 DemandeAccuse(DemandeAccuseRequest1 request)
        {
            BeforeCall("DemandeAccuse");
            try
            {
                int nbTryExcept = 0;
                while (true)
                {
                    try
                    {
                        return base.InnerInterface.DemandeAccuse(request);
                    }
                    catch (Exception ex)
                    {
                        if (OnExceptionCall(ex, nbTryExcept)) nbTryExcept++;
                        else throw;
                    }
                }
            }
            finally
            {
                AfterCall("DemandeAccuse");
            }
        }
        /// <summary>
        /// AfterCall runs when the Task is returned, possibly before the remote call finishes.
        /// </summary>
        public virtual System.Threading.Tasks.Task<DemandeAccuseResponse1> DemandeAccuseAsync(DemandeAccuseRequest1 request)
        {
            BeforeCall("DemandeAccuseAsync");
            try
            {
                int nbTryExcept = 0;
                while (true)
                {
                    try
                    {
                        return base.InnerInterface.DemandeAccuseAsync(request);
                    }
                    catch (Exception ex)
                    {
                        if (OnExceptionCall(ex, nbTryExcept)) nbTryExcept++;
                        else throw;
                    }
                }
            }
            finally
            {
                AfterCall("DemandeAccuseAsync");
            }
        }
        /// <summary>
        /// If OnExceptionCall allows a retry after a failure whose effect on the service is
        /// unknown, the same request is sent again, since this wrapper itself does no
        /// deduplication.
        /// </summary>
        public virtual DeposeInterchangeResponse1 DeposeInterchange(DeposeInterchangeRequest1 request)
        {
            BeforeCall("DeposeInterchange");
            try
            {
                int nbTryExcept = 0;
                while (true)
                {
                    try
                    {
                        return base.InnerInterface.DeposeInterchange(request);
                    }
                    catch (Exception ex)
                    {
                        if (OnExceptionCall(ex, nbTryExcept)) nbTryExcept++;
                        else throw;
                    }
                }
            }
            finally
            {
                AfterCall("DeposeInterchange");
            }
        }
        /// <summary>
        /// Only a throw during the call that produces the Task is subject to OnExceptionCall.
        /// Awaiting the returned Task surfaces later faults directly.
        /// </summary>
        public virtual System.Threading.Tasks.Task<DeposeInterchangeResponse1> DeposeInterchangeAsync(DeposeInterchangeRequest1 request)
        {
            BeforeCall("DeposeInterchangeAsync");
            try
            {
                int nbTryExcept = 0;
                while (true)
                {
                    try
                    {
                        return base.InnerInterface.DeposeInterchangeAsync(request);
                    }
                    catch (Exception ex)
                    {
                        if (OnExceptionCall(ex, nbTryExcept)) nbTryExcept++;
                        else throw;
                    }
                }
            }
            finally
            {
                AfterCall("DeposeInterchangeAsync");
            }
        }
        /// <summary>
        /// The string passed to BeforeCall and AfterCall is a literal that matches the method name.
        /// Renaming the method means updating both literals so the pair stays consistent.
        /// </summary>
        public virtual ListeDisponibiliteResponse1 ListeDisponibilite(ListeDisponibiliteRequest1 request)
        {
            BeforeCall("ListeDisponibilite");
            try
            {
                int nbTryExcept = 0;
                while (true)
                {
                    try
                    {
                        return base.InnerInterface.ListeDisponibilite(request);
                    }
                    catch (Exception ex)
                    {
                        if (OnExceptionCall(ex, nbTryExcept)) nbTryExcept++;
                        else throw;
                    }
                }
            }
            finally
            {
                AfterCall("ListeDisponibilite");
            }
        }
        /// <summary>
        /// The counter is local to this invocation, so concurrent calls on the same adapter each
        /// keep their own retry count.
        /// </summary>
        public virtual System.Threading.Tasks.Task<ListeDisponibiliteResponse1> ListeDisponibiliteAsync(ListeDisponibiliteRequest1 request)
        {
            BeforeCall("ListeDisponibiliteAsync");
            try
            {
                int nbTryExcept = 0;
                while (true)
                {
                    try
                    {
                        return base.InnerInterface.ListeDisponibiliteAsync(request);
                    }
                    catch (Exception ex)
                    {
                        if (OnExceptionCall(ex, nbTryExcept)) nbTryExcept++;
                        else throw;
                    }
                }
            }
            finally
            {
                AfterCall("ListeDisponibiliteAsync");
            }
        }
        /// <summary>
        /// If OnExceptionCall itself throws, that exception leaves the loop in place of the
        /// original one, and AfterCall still runs through the finally.
        /// </summary>
        public virtual DeposeIncidentResponse1 DeposeIncident(DeposeIncidentRequest1 request)
        {
            BeforeCall("DeposeIncident");
            try
            {
                int nbTryExcept = 0;
                while (true)
                {
                    try
                    {
                        return base.InnerInterface.DeposeIncident(request);
                    }
                    catch (Exception ex)
                    {
                        if (OnExceptionCall(ex, nbTryExcept)) nbTryExcept++;
                        else throw;
                    }
                }
            }
            finally
            {
                AfterCall("DeposeIncident");
            }
        }
        /// <summary>
        /// As in every Task-returning wrapper here, the result is returned unawaited, so BeforeCall
        /// and AfterCall both complete before the caller observes the outcome.
        /// </summary>
        public virtual System.Threading.Tasks.Task<DeposeIncidentResponse1> DeposeIncidentAsync(DeposeIncidentRequest1 request)
        {
            BeforeCall("DeposeIncidentAsync");
            try
            {
                int nbTryExcept = 0;
                while (true)
                {
                    try
                    {
                        return base.InnerInterface.DeposeIncidentAsync(request);
                    }
                    catch (Exception ex)
                    {
                        if (OnExceptionCall(ex, nbTryExcept)) nbTryExcept++;
                        else throw;
                    }
                }
            }
            finally
            {
                AfterCall("DeposeIncidentAsync");
            }
        }
    #endregion
    }
}
