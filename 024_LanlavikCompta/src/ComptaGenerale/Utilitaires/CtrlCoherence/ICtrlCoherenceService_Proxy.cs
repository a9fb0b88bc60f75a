/*
 * Implements ICtrlCoherenceService over a SingleChannelCaller supplied through the constructor.
 * Instead of calling a typed interface, each call is packed into SingleChannelCallParameter
 * objects and sent through CallMethod by interface type and operation name. The result comes back
 * as object and is cast to the declared return type.
 */
#pragma warning disable 1591

namespace Lanlavik.Compta.ComptaGenerale.Utilitaires.CtrlCoherence
{
    
    
    ///<summary>
    /// Represents a proxy that enables to call operations of the '' service.
    ///</summary>
    ///<remarks>
    /// The object used to communicate with the server is an instance of type 'ICtrlCoherenceService'.
    ///</remarks>
    public class ICtrlCoherenceService_Proxy : Lanlavik.ServiceModel.Runtime.Proxies.SingleChannelProxyBase, ICtrlCoherenceService
    {
        
        ///<summary>
        /// Initializes a new instance of the 'ICtrlCoherenceService_Proxy' class.
        ///</summary>
        public ICtrlCoherenceService_Proxy(Lanlavik.ServiceModel.SingleChannelCaller caller, Lanlavik.ServiceModel.ServiceProvider serviceProvider, Lanlavik.ServiceModel.ClientContextBase clientContext) : 
                base(caller, serviceProvider, clientContext)
        {
        }
        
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
                        // The parameter is rebuilt inside the loop, so every retry sends a fresh
                        // descriptor carrying the value, its declared type Guid and the In
                        // direction.
                        Lanlavik.ServiceModel.SingleChannelCallParameter p0 = new Lanlavik.ServiceModel.SingleChannelCallParameter(dossierId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                        // The operation name string must match the ICtrlCoherenceService member
                        // exactly, since the compiler does not check it. If a returned object has
                        // another type, the cast throws inside the try, and that exception goes to
                        // OnExceptionCall like any call failure.
                        return ((Lanlavik.Data.BusinessResult<Lanlavik.Progiciel.Data.Treatment.TreatmentReport>)(this.CallMethod(typeof(ICtrlCoherenceService), "ControlerCoherenceDossier", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                                    p0})));
                    }
                    catch (System.Exception exc)
                    {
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
                this.AfterCall("ControlerCoherenceDossier");
            }
        }
    }
}

#pragma warning restore 1591
