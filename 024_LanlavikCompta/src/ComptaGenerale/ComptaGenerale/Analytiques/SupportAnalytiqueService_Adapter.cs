/*
 * Adapter that exposes ISupportAnalytiqueService through the
 * ISupportAnalytiqueServiceDynamic_ForWCF contract, forwarding both methods to InnerInterface with
 * the same arguments and returning the inner result unchanged. Each call runs BeforeCall once,
 * retries the forwarded call while OnExceptionCall returns true, and runs AfterCall in finally.
 */
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques
{
    /// <summary>
    /// La classe du service SupportAnalytiqueService.
    /// </summary>
    public class SupportAnalytiqueService_Adapter : Lanlavik.ServiceModel.Runtime.Proxies.StandardServiceStubBase<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.ISupportAnalytiqueService>, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.ISupportAnalytiqueServiceDynamic_ForWCF
    {
        /// <summary>
        /// Implémentation du proxy de la méthode ChargerListeDossierIdAvecAffectationCassee
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<System.Guid>> ChargerListeDossierIdAvecAffectationCassee()
        {
            // Not repeated when the loop retries.
            this.BeforeCall("ChargerListeDossierIdAvecAffectationCassee");
            try
            {
                System.Int32 retryCount = 0;
                while (true)
                {
                    try
                    {
                        // Takes no arguments, so every retry makes the same call.
                        return this.InnerInterface.ChargerListeDossierIdAvecAffectationCassee();
                    }
                    catch (System.Exception exception)
                    {
                        // Example: OnExceptionCall(e, 0) returning true sets retryCount to 1 and
                        // calls again; false rethrows e.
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
                // Runs once, on success or failure.
                this.AfterCall("ChargerListeDossierIdAvecAffectationCassee");
            }
        }

        /// <summary>
        /// Implémentation du proxy de la méthode CorrigerAffectationsDossier
        /// </summary>
        /// <param name="dossierId">Identifiant unique du dossier</param>
        /// <returns>Retour VI de la correction</returns>
        public virtual Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.RetourCorrectionAffectationsDossier> CorrigerAffectationsDossier(System.Guid dossierId)
        {
            // Paired with the AfterCall in finally.
            this.BeforeCall("CorrigerAffectationsDossier");
            try
            {
                System.Int32 retryCount = 0;
                while (true)
                {
                    try
                    {
                        // dossierId is forwarded as given on every attempt.
                        return this.InnerInterface.CorrigerAffectationsDossier(dossierId);
                    }
                    catch (System.Exception exception)
                    {
                        // Only OnExceptionCall's answer limits the number of retries.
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
                // Runs after the last attempt.
                this.AfterCall("CorrigerAffectationsDossier");
            }
        }
    }
}
