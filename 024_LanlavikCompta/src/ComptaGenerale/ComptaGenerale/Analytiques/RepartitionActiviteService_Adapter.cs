/*
 * Adapter that exposes IRepartitionActiviteService through the
 * IRepartitionActiviteServiceDynamic_ForWCF contract by forwarding each call to InnerInterface
 * with the same arguments. Each method wraps the forwarded call in BeforeCall and AfterCall and
 * retries it while OnExceptionCall returns true. This is the client proxies' pattern, with a
 * direct interface call in place of CallMethod.
 */
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques
{
    /// <summary>
    /// La classe du service RepartitionActiviteService.
    /// </summary>
    public class RepartitionActiviteService_Adapter : Lanlavik.ServiceModel.Runtime.Proxies.StandardServiceStubBase<IRepartitionActiviteService>, IRepartitionActiviteServiceDynamic_ForWCF
    {
        /// <summary>
        /// Implémentation du proxy de la méthode ChargerListeRepartitionActivite
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<RepartitionActivite>> ChargerListeRepartitionActivite(int? domaineId, System.Guid dossierId, System.Guid exerciceId)
        {
            // Once per public call; retries stay inside the loop below.
            this.BeforeCall("ChargerListeRepartitionActivite");
            try
            {
                int retryCount = 0;
                while (true)
                {
                    try
                    {
                        // Arguments go through unchanged, and the inner result is returned as is
                        // with no cast.
                        return this.InnerInterface.ChargerListeRepartitionActivite(domaineId, dossierId, exerciceId);
                    }
                    catch (System.Exception exception)
                    {
                        // Example: the inner call throws and OnExceptionCall(e, 0) returns true,
                        // so retryCount becomes 1 and the same call is made again; a false answer
                        // rethrows e.
                        if (this.OnExceptionCall(exception, retryCount))
                        {
                            retryCount++;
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
                // Runs after the final attempt, on success or failure.
                this.AfterCall("ChargerListeRepartitionActivite");
            }
        }

        /// <summary>
        /// Implémentation du proxy de la méthode EnregistrerListeRepartitionActivite
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult EnregistrerListeRepartitionActivite(System.Guid dossierId, System.Guid exerciceId, System.Collections.Generic.List<RepartitionActivite> listeRepartitionAjoutees, System.Collections.Generic.List<RepartitionActivite> listeRepartitionModifiees, System.Collections.Generic.List<System.Guid> listeRepartitionSupprimees, bool reportN1)
        {
            // Same frame as ChargerListeRepartitionActivite, here for the save call.
            this.BeforeCall("EnregistrerListeRepartitionActivite");
            try
            {
                int retryCount = 0;
                while (true)
                {
                    try
                    {
                        // A retry passes the same list objects again, in whatever state the failed
                        // attempt left them.
                        return this.InnerInterface.EnregistrerListeRepartitionActivite(dossierId, exerciceId, listeRepartitionAjoutees, listeRepartitionModifiees, listeRepartitionSupprimees, reportN1);
                    }
                    catch (System.Exception exception)
                    {
                        // The bare throw below keeps the inner exception's stack trace.
                        if (this.OnExceptionCall(exception, retryCount))
                        {
                            retryCount++;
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
                // Runs once per public call.
                this.AfterCall("EnregistrerListeRepartitionActivite");
            }
        }
    }
}
