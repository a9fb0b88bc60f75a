/*
 * Exposes the client-side ICtrlCoherenceService by forwarding its one operation to InnerInterface,
 * which ServiceProxyBase types as the ICtrlCoherenceServiceDynamic_ForWCF contract. The
 * constructor only hands the endpoint configuration name, WCF configuration file, client context
 * and service provider to that base. Each call is bracketed by BeforeCall and AfterCall, and it is
 * retried while OnExceptionCall allows it.
 */
#pragma warning disable 1591

namespace Lanlavik.Compta.ComptaGenerale.Utilitaires.CtrlCoherence
{
    
    
    ///<summary>
    /// This class implements the WCF interface from the 'ICtrlCoherenceServiceDynamic_ForWCF' contract interface.
    ///</summary>
    public class CtrlCoherenceServiceDynamic_ForWCF_Adapter : Lanlavik.ServiceModel.Runtime.Proxies.ServiceProxyBase<ICtrlCoherenceServiceDynamic_ForWCF>, ICtrlCoherenceService
    {
        
        ///<summary>
        /// Initializes a new instance of the 'CtrlCoherenceServiceDynamic_ForWCF_Adapter' class.
        ///</summary>
        public CtrlCoherenceServiceDynamic_ForWCF_Adapter(string endpointConfigurationName, string wcfFileConfig, Lanlavik.ServiceModel.ClientContextBase context, Lanlavik.ServiceModel.ServiceProvider serviceProvider) : 
                base(endpointConfigurationName, wcfFileConfig, context, serviceProvider)
        {
        }
        
        public virtual Lanlavik.Data.BusinessResult<Lanlavik.Progiciel.Data.Treatment.TreatmentReport> ControlerCoherenceDossier(System.Guid dossierId)
        {
            // BeforeCall sits outside the try, so if it throws, AfterCall is not run for this
            // call.
            this.BeforeCall("ControlerCoherenceDossier");
            int try_i = 0;
            try
            {
                for (; ; try_i = (try_i + 1))
                {
                    try
                    {
                        return this.InnerInterface.ControlerCoherenceDossier(dossierId);
                    }
                    catch (System.Exception exc)
                    {
                        // try_i counts failed attempts from 0: a first failure passes 0, and a
                        // true result re-runs the call with 1. The loop has no bound of its own,
                        // so only this hook stops the retries.
                        if (this.OnExceptionCall(exc, try_i))
                        {
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally
            {
                // Runs once per method call on every exit, whether the call returned or the
                // exception was rethrown, not once per attempt.
                this.AfterCall("ControlerCoherenceDossier");
            }
        }
    }
}

#pragma warning restore 1591
