/*
 * Client-side proxy for ISupportAnalytiqueService. Both methods call CallMethod with the interface
 * type and the method name, then cast the object returned to the declared generic BusinessResult.
 * A failed attempt is retried while OnExceptionCall returns true. BeforeCall and AfterCall bracket
 * each public call once, however many attempts it takes.
 */
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques
{
    /// <summary>
    /// La classe du proxy de l'interface ISupportAnalytiqueService.
    /// </summary>
    public class ISupportAnalytiqueService_Proxy : Lanlavik.ServiceModel.Runtime.Proxies.SingleChannelProxyBase, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.ISupportAnalytiqueService
    {
        
        /// <summary>
        /// Constructeur de la classe ISupportAnalytiqueService_Proxy
        /// </summary>
        /// <param name="caller"></param>
        /// <param name="serviceProvider"></param>
        /// <param name="clientContext"></param>
        public ISupportAnalytiqueService_Proxy(Lanlavik.ServiceModel.SingleChannelCaller caller, Lanlavik.ServiceModel.ServiceProvider serviceProvider, Lanlavik.ServiceModel.ClientContextBase clientContext) : 
                base(caller, serviceProvider, clientContext)
        {
        }

        /// <summary>
        /// Implémentation du proxy de la méthode ChargerListeDossierIdAvecAffectationCassee
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<System.Guid>> ChargerListeDossierIdAvecAffectationCassee()
        {
            // Paired with the AfterCall in finally; neither runs again on a retry.
            this.BeforeCall("ChargerListeDossierIdAvecAffectationCassee");
            try
            {
                System.Int32 retryCount = 0;
                while (true)
                {
                    try
                    {
                        // The method takes no arguments, so an empty parameter array is sent;
                        // because the cast is inside the try, a result of another type is handled
                        // like any other failure.
                        return ((Lanlavik.Data.BusinessResult<System.Collections.Generic.List<System.Guid>>)(this.CallMethod(typeof(ISupportAnalytiqueService), "ChargerListeDossierIdAvecAffectationCassee", new Lanlavik.ServiceModel.SingleChannelCallParameter[0])));
                    }
                    catch (System.Exception exception)
                    {
                        // OnExceptionCall receives 0, 1, 2 and so on as retries accumulate, and
                        // only its answer decides when the loop stops.
                        if (this.OnExceptionCall(exception, retryCount))
                        {
                            retryCount++;
                        }
                        else
                        {
                            // The bare throw preserves the original stack trace.
                            throw;
                        }
                    }
                }
            }
            finally
            {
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
                        // dossierId is the only argument; it is sent In and rebuilt on each
                        // attempt.
                        Lanlavik.ServiceModel.SingleChannelCallParameter dossierIdParam = new Lanlavik.ServiceModel.SingleChannelCallParameter(dossierId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                        return ((Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.RetourCorrectionAffectationsDossier>)(this.CallMethod(typeof(ISupportAnalytiqueService), "CorrigerAffectationsDossier", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                                    dossierIdParam})));
                    }
                    catch (System.Exception exception)
                    {
                        // True sends the same dossierId again on the next pass.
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
                // Runs once, whether the correction result was returned or an exception escaped.
                this.AfterCall("CorrigerAffectationsDossier");
            }
        }
    }
}
