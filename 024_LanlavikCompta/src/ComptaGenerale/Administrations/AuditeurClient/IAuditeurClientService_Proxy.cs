/*
 * Client proxy for IAuditeurClientService built on SingleChannelProxyBase. Each operation wraps
 * its argument with the declared type from the interface, asks CallMethod to run the operation
 * named by a string on IAuditeurClientService, and casts the reply to the expected BusinessResult.
 * BeforeCall opens and AfterCall closes each call. Failures inside the loop go to OnExceptionCall
 * with a counter that starts at 0, and the request is rebuilt and sent again for as long as
 * OnExceptionCall returns true.
 */
namespace Lanlavik.Compta.ComptaGenerale.Administrations.AuditeurClient
{
    public class IAuditeurClientService_Proxy : Lanlavik.ServiceModel.Runtime.Proxies.SingleChannelProxyBase, Lanlavik.Compta.ComptaGenerale.Administrations.AuditeurClient.IAuditeurClientService, Lanlavik.ServiceModel.IServiceBase
    {
        /// <summary>
        /// Holds no state. The caller, service provider and client context are passed unchanged to
        /// SingleChannelProxyBase.
        /// </summary>
        public IAuditeurClientService_Proxy(Lanlavik.ServiceModel.SingleChannelCaller caller, Lanlavik.ServiceModel.ServiceProvider serviceProvider, Lanlavik.ServiceModel.ClientContextBase clientContext) : 
                base(caller, serviceProvider, clientContext)
        {
        }

        /// <summary>
        /// Sends the estIndiv flag to the remote ChargerDonneesAuditeur operation and returns the
        /// list of Audite carried in the BusinessResult.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Administrations.AuditeurClient.Audite>> ChargerDonneesAuditeur(bool estIndiv)
        {
            this.BeforeCall("ChargerDonneesAuditeur");
            try
            {
                int __methodCallCount = 0;
                while (true)
                {
                    try
                    {
                        // A bool is boxed into the wrapper with typeof(bool) as its declared type,
                        // so the value and its type travel together.
                        Lanlavik.ServiceModel.SingleChannelCallParameter __inline_arg_estIndiv = new Lanlavik.ServiceModel.SingleChannelCallParameter(estIndiv, typeof(bool), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // The interface type and this name string together identify the operation
                        // for CallMethod, so the string has to match the interface member.
                        Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Administrations.AuditeurClient.Audite>> __callResult = ((Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Administrations.AuditeurClient.Audite>>)(this.CallMethod(typeof(Lanlavik.Compta.ComptaGenerale.Administrations.AuditeurClient.IAuditeurClientService), "ChargerDonneesAuditeur", __inline_arg_estIndiv)));
                        return __callResult;
                    }
                    catch (System.Exception __methodCallException)
                    {
                        if (this.OnExceptionCall(__methodCallException, __methodCallCount))
                        {
                            __methodCallCount = (__methodCallCount + 1);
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
                this.AfterCall("ChargerDonneesAuditeur");
            }
        }

        /// <summary>
        /// Sends the lstAudite list and returns only the non-generic BusinessResult.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult EnvoyerDonneesAuditeur(System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Administrations.AuditeurClient.Audite> lstAudite)
        {
            this.BeforeCall("EnvoyerDonneesAuditeur");
            try
            {
                int __methodCallCount = 0;
                while (true)
                {
                    try
                    {
                        // The declared type List<Audite> is sent even when lstAudite is null,
                        // since it comes from the signature and not from the value.
                        Lanlavik.ServiceModel.SingleChannelCallParameter __inline_arg_lstAudite = new Lanlavik.ServiceModel.SingleChannelCallParameter(lstAudite, typeof(System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Administrations.AuditeurClient.Audite>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.Data.BusinessResult __callResult = ((Lanlavik.Data.BusinessResult)(this.CallMethod(typeof(Lanlavik.Compta.ComptaGenerale.Administrations.AuditeurClient.IAuditeurClientService), "EnvoyerDonneesAuditeur", __inline_arg_lstAudite)));
                        return __callResult;
                    }
                    catch (System.Exception __methodCallException)
                    {
                        // Example: if the first attempt throws and OnExceptionCall(ex, 0) returns
                        // true, the counter becomes 1 and a new wrapper around the same list is
                        // sent. If OnExceptionCall(ex, 1) then returns false, that exception is
                        // rethrown.
                        if (this.OnExceptionCall(__methodCallException, __methodCallCount))
                        {
                            __methodCallCount = (__methodCallCount + 1);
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
                // Runs once per call after BeforeCall succeeded, whether the call returned or
                // ended in the rethrow.
                this.AfterCall("EnvoyerDonneesAuditeur");
            }
        }
    }
}
