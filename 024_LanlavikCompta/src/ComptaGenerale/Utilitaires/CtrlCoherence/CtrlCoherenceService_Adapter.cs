/*
 * Implements the ICtrlCoherenceServiceDynamic_ForWCF contract on top of an object implementing
 * ICtrlCoherenceService, held by StandardServiceStubBase. This is the reverse direction of
 * CtrlCoherenceServiceDynamic_ForWCF_Adapter. The dossier id goes straight through to
 * InnerInterface with the same before, retry and after bracketing.
 */
#pragma warning disable 1591

namespace Lanlavik.Compta.ComptaGenerale.Utilitaires.CtrlCoherence
{
    
    
    ///<summary>
    /// This class is an adapter that provides a 'ICtrlCoherenceServiceDynamic_ForWCF' from a client object implementing the 'ICtrlCoherenceService' interface, through a simple cast.
    ///</summary>
    public class CtrlCoherenceService_Adapter : Lanlavik.ServiceModel.Runtime.Proxies.StandardServiceStubBase<ICtrlCoherenceService>, ICtrlCoherenceServiceDynamic_ForWCF
    {
        
        public virtual Lanlavik.Data.BusinessResult<Lanlavik.Progiciel.Data.Treatment.TreatmentReport> ControlerCoherenceDossier(System.Guid dossierId)
        {
            this.BeforeCall("ControlerCoherenceDossier");
            int try_i = 0;
            try
            {
                for (; ; try_i = (try_i + 1))
                {
                    try
                    {
                        // The result object is returned as the inner service gave it; nothing here
                        // wraps or inspects it.
                        return this.InnerInterface.ControlerCoherenceDossier(dossierId);
                    }
                    catch (System.Exception exc)
                    {
                        if (this.OnExceptionCall(exc, try_i))
                        {
                            continue;
                        }
                        // A bare throw keeps the original exception and its stack trace when
                        // OnExceptionCall declines a retry.
                        throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("ControlerCoherenceDossier");
            }
        }
    }
}

#pragma warning restore 1591
