/*
 * Implements IRepartitionActiviteService by forwarding each call to InnerInterface, the
 * IRepartitionActiviteServiceDynamic_ForWCF channel that ServiceProxyBase supplies. Both methods
 * wrap that forward in the same sequence: BeforeCall, then a retry loop governed by
 * OnExceptionCall, then AfterCall in a finally block. The constructor hands the endpoint name,
 * configuration file, context and provider to the base and keeps no state of its own.
 */
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques
{
    /// <summary>
    /// La classe du proxy de l'interface RepartitionActiviteServiceDynamic_ForWCF.
    /// </summary>
    public class RepartitionActiviteServiceDynamic_ForWCF_Adapter : Lanlavik.ServiceModel.Runtime.Proxies.ServiceProxyBase<IRepartitionActiviteServiceDynamic_ForWCF>, IRepartitionActiviteService
    {

        /// <summary>
        /// Constructeur de la classe RepartitionActiviteServiceDynamic_ForWCF_Adapter
        /// </summary>
        /// <param name="endpointConfigurationName"></param>
        /// <param name="wcfFileConfig"></param>
        /// <param name="context"></param>
        /// <param name="serviceProvider"></param>
        public RepartitionActiviteServiceDynamic_ForWCF_Adapter(string endpointConfigurationName, string wcfFileConfig, Lanlavik.ServiceModel.ClientContextBase context, Lanlavik.ServiceModel.ServiceProvider serviceProvider) : 
                base(endpointConfigurationName, wcfFileConfig, context, serviceProvider)
        {
        }

        /// <summary>
        /// Implémentation du proxy de la méthode ChargerListeRepartitionActivite
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<RepartitionActivite>> ChargerListeRepartitionActivite(int? domaineId, System.Guid dossierId, System.Guid exerciceId)
        {
            // This sits outside the try, so if it throws, AfterCall is skipped and no attempt is
            // made.
            this.BeforeCall("ChargerListeRepartitionActivite");
            try
            {
                // Counts retries already granted. The first failure reaches OnExceptionCall with 0
                // and the third with 2.
                int retryCount = 0;
                // The loop ends only by returning a result or rethrowing, so OnExceptionCall alone
                // limits the number of attempts.
                while (true)
                {
                    try
                    {
                        // domaineId is nullable and passes through unchanged, null included.
                        // dossierId and exerciceId are both Guid, so swapping them would still
                        // compile.
                        return this.InnerInterface.ChargerListeRepartitionActivite(domaineId, dossierId, exerciceId);
                    }
                    catch (System.Exception exception)
                    {
                        if (this.OnExceptionCall(exception, retryCount))
                        {
                            retryCount++;
                        }
                        else
                        {
                            // A bare throw keeps the original exception and its stack trace.
                            throw;
                        }
                    }
                }
            }
            finally
            {
                // Runs once per call, after the final attempt, whether that attempt returned or
                // threw.
                this.AfterCall("ChargerListeRepartitionActivite");
            }
        }

        /// <summary>
        /// Implémentation du proxy de la méthode EnregistrerListeRepartitionActivite
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult EnregistrerListeRepartitionActivite(System.Guid dossierId, System.Guid exerciceId, System.Collections.Generic.List<RepartitionActivite> listeRepartitionAjoutees, System.Collections.Generic.List<RepartitionActivite> listeRepartitionModifiees, System.Collections.Generic.List<System.Guid> listeRepartitionSupprimees, bool reportN1)
        {
            this.BeforeCall("EnregistrerListeRepartitionActivite");
            try
            {
                int retryCount = 0;
                while (true)
                {
                    try
                    {
                        // A retry resends all three lists and the reportN1 flag exactly as given,
                        // so the inner service receives the whole save again.
                        return this.InnerInterface.EnregistrerListeRepartitionActivite(dossierId, exerciceId, listeRepartitionAjoutees, listeRepartitionModifiees, listeRepartitionSupprimees, reportN1);
                    }
                    catch (System.Exception exception)
                    {
                        // True repeats the save, and false falls through to the rethrow below.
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
                this.AfterCall("EnregistrerListeRepartitionActivite");
            }
        }
    }
}
