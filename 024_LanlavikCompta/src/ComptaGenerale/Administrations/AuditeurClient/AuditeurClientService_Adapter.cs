/*
 * Counterpart of the WCF-facing adapter: a StandardServiceStubBase over IAuditeurClientService
 * that implements IAuditeurClientServiceDynamic_ForWCF, so calls on that contract reach an
 * implementation of the plain interface through InnerInterface. Both operations forward their
 * argument unchanged and return the inner BusinessResult, inside the BeforeCall, OnExceptionCall
 * retry and AfterCall wrapper.
 */
namespace Lanlavik.Compta.ComptaGenerale.Administrations.AuditeurClient
{
    /// <summary>
    /// Declares no constructor, so it depends on StandardServiceStubBase having an accessible
    /// parameterless constructor.
    /// </summary>
    public class AuditeurClientService_Adapter : Lanlavik.ServiceModel.Runtime.Proxies.StandardServiceStubBase<Lanlavik.Compta.ComptaGenerale.Administrations.AuditeurClient.IAuditeurClientService>, Lanlavik.Compta.ComptaGenerale.Administrations.AuditeurClient.IAuditeurClientServiceDynamic_ForWCF
    {
        /// <summary>
        /// Passes estIndiv straight to InnerInterface.ChargerDonneesAuditeur and returns its list
        /// of Audite without change.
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
                        // An exception from the inner implementation or from the cast is caught
                        // below. The attempt is repeated only if OnExceptionCall returns true for
                        // the current count.
                        Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Administrations.AuditeurClient.Audite>> __callResult = ((Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Administrations.AuditeurClient.Audite>>)(this.InnerInterface.ChargerDonneesAuditeur(estIndiv)));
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
        /// Passes lstAudite to InnerInterface.EnvoyerDonneesAuditeur and returns the non-generic
        /// BusinessResult it yields.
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
                        // On a retry, the same lstAudite reference is passed again; nothing here
                        // copies or resets it between attempts.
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
                // Closes the call opened by BeforeCall, even when the rethrow ends it.
                this.AfterCall("EnvoyerDonneesAuditeur");
            }
        }
    }
}
