/*
 * Client-side adapter that offers IAuditeurClientService on top of a ServiceProxyBase typed for
 * the IAuditeurClientServiceDynamic_ForWCF contract. Both operations pass their argument straight
 * to the base's InnerInterface and return its BusinessResult unchanged. Each call is framed by
 * BeforeCall and AfterCall with the operation name. Any exception from InnerInterface or the cast
 * goes to OnExceptionCall along with the number of failed attempts so far, and the call is
 * repeated while OnExceptionCall returns true and rethrown once it returns false.
 */
namespace Lanlavik.Compta.ComptaGenerale.Administrations.AuditeurClient
{
    public class AuditeurClientServiceDynamic_ForWCF_Adapter : Lanlavik.ServiceModel.Runtime.Proxies.ServiceProxyBase<Lanlavik.Compta.ComptaGenerale.Administrations.AuditeurClient.IAuditeurClientServiceDynamic_ForWCF>, Lanlavik.Compta.ComptaGenerale.Administrations.AuditeurClient.IAuditeurClientService, Lanlavik.ServiceModel.IServiceBase
    {
        /// <summary>
        /// Keeps nothing itself. The endpoint configuration name, the WCF configuration file, the
        /// client context and the service provider are all handed to ServiceProxyBase.
        /// </summary>
        public AuditeurClientServiceDynamic_ForWCF_Adapter(string endpointConfigurationName, string wcfFileConfig, Lanlavik.ServiceModel.ClientContextBase context, Lanlavik.ServiceModel.ServiceProvider serviceProvider) : 
                base(endpointConfigurationName, wcfFileConfig, context, serviceProvider)
        {
        }

        /// <summary>
        /// The estIndiv flag is forwarded as is, and the list of Audite comes back in whatever
        /// BusinessResult InnerInterface returns.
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
                        // The cast is inside the try, so a result of another type ends up in
                        // OnExceptionCall like a transport failure would.
                        Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Administrations.AuditeurClient.Audite>> __callResult = ((Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Administrations.AuditeurClient.Audite>>)(this.InnerInterface.ChargerDonneesAuditeur(estIndiv)));
                        return __callResult;
                    }
                    catch (System.Exception __methodCallException)
                    {
                        // Example: with OnExceptionCall(ex, 0) returning true, the counter becomes
                        // 1 and the same estIndiv value is sent again; a false result rethrows the
                        // current exception.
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
        /// Forwards lstAudite unchanged; the caller gets back only the non-generic BusinessResult.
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
                        // A retry sends the same list object again, including any changes made to
                        // it by the earlier attempt.
                        Lanlavik.Data.BusinessResult __callResult = ((Lanlavik.Data.BusinessResult)(this.InnerInterface.EnvoyerDonneesAuditeur(lstAudite)));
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
                // Runs once after the loop ends, not after each attempt, because the finally sits
                // outside the loop.
                this.AfterCall("EnvoyerDonneesAuditeur");
            }
        }
    }
}
