/*
 * Exposes the analytic support service by forwarding each of its two operations to the WCF-facing
 * channel held in InnerInterface, with arguments and results passed through unchanged. Every call
 * runs BeforeCall once, then a loop that repeats the channel call while OnExceptionCall allows
 * another attempt, then AfterCall once in a finally block. The operation name strings given to the
 * hooks must match the method names.
 */
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques
{
    /// <summary>
    /// La classe du proxy de l'interface SupportAnalytiqueServiceDynamic_ForWCF.
    /// </summary>
    public class SupportAnalytiqueServiceDynamic_ForWCF_Adapter : Lanlavik.ServiceModel.Runtime.Proxies.ServiceProxyBase<ISupportAnalytiqueServiceDynamic_ForWCF>, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.ISupportAnalytiqueService
    {
        
        /// <summary>
        /// Constructeur de la classe SupportAnalytiqueServiceDynamic_ForWCF_Adapter
        /// </summary>
        /// <param name="endpointConfigurationName"></param>
        /// <param name="wcfFileConfig"></param>
        /// <param name="context"></param>
        /// <param name="serviceProvider"></param>
        public SupportAnalytiqueServiceDynamic_ForWCF_Adapter(System.String endpointConfigurationName, System.String wcfFileConfig, Lanlavik.ServiceModel.ClientContextBase context, Lanlavik.ServiceModel.ServiceProvider serviceProvider) : 
                base(endpointConfigurationName, wcfFileConfig, context, serviceProvider)
        {
        }
        
        /// <summary>
        /// Implémentation du proxy de la méthode ChargerListeDossierIdAvecAffectationCassee
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<System.Guid>> ChargerListeDossierIdAvecAffectationCassee()
        {
            // Called before the try, so if it throws, AfterCall does not run for this call.
            this.BeforeCall("ChargerListeDossierIdAvecAffectationCassee");
            try
            {
                // Zero-based count of failed attempts handed to OnExceptionCall; after two
                // failures and then a success, the handler has seen 0 and 1.
                System.Int32 retryCount = 0;
                // The loop has no attempt limit of its own and ends only on a return or a rethrow.
                while (true)
                {
                    try
                    {
                        return this.InnerInterface.ChargerListeDossierIdAvecAffectationCassee();
                    }
                    catch (System.Exception exception)
                    {
                        // Every exception type reaches this check, and the handler alone decides
                        // whether to retry.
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
                // Runs once per call, after the success or the final rethrow.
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
            this.BeforeCall("CorrigerAffectationsDossier");
            try
            {
                System.Int32 retryCount = 0;
                while (true)
                {
                    try
                    {
                        // A retry sends the same dossierId again, so whether a repeated correction
                        // request is harmless rests with the service and with OnExceptionCall.
                        return this.InnerInterface.CorrigerAffectationsDossier(dossierId);
                    }
                    catch (System.Exception exception)
                    {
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
                this.AfterCall("CorrigerAffectationsDossier");
            }
        }
    }
}
