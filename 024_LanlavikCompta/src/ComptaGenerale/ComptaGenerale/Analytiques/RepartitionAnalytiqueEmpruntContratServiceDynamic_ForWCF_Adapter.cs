/*
 * Adapter that implements IRepartitionAnalytiqueEmpruntContratService on top of a ServiceProxyBase
 * for the Dynamic_ForWCF contract. It is built from an endpoint configuration name, a WCF
 * configuration file, a client context and a service provider, which are handed straight to the
 * base. Its single method forwards to InnerInterface inside the usual BeforeCall, retry loop and
 * AfterCall frame.
 */
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques
{
    /// <summary>
    /// La classe du proxy de l'interface RepartitionAnalytiqueEmpruntContratServiceDynamic_ForWCF.
    /// </summary>
    public class RepartitionAnalytiqueEmpruntContratServiceDynamic_ForWCF_Adapter : Lanlavik.ServiceModel.Runtime.Proxies.ServiceProxyBase<IRepartitionAnalytiqueEmpruntContratServiceDynamic_ForWCF>, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.IRepartitionAnalytiqueEmpruntContratService
    {

        /// <summary>
        /// Constructeur de la classe RepartitionAnalytiqueEmpruntContratServiceDynamic_ForWCF_Adapter
        /// </summary>
        /// <param name="endpointConfigurationName"></param>
        /// <param name="wcfFileConfig"></param>
        /// <param name="context"></param>
        /// <param name="serviceProvider"></param>
        public RepartitionAnalytiqueEmpruntContratServiceDynamic_ForWCF_Adapter(System.String endpointConfigurationName, System.String wcfFileConfig, Lanlavik.ServiceModel.ClientContextBase context, Lanlavik.ServiceModel.ServiceProvider serviceProvider) : 
                base(endpointConfigurationName, wcfFileConfig, context, serviceProvider)
        {
        }
        
        /// <summary>
        /// Implémentation du proxy de la méthode RecupererAffAnaEmpruntContratEdition
        /// </summary>
        /// <param name="provenance">La provenance de l'affectation d'emprunt/contrat</param>
        public virtual Lanlavik.Data.BusinessResult RecupererAffAnaEmpruntContratEdition(System.Guid dossierId, System.Guid entiteId, System.Guid idExercice, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Enumerations.ProvenanceRepartitionAnalytique provenance, out System.String codeActivite, out System.String codeDecoupe)
        {
            // Once per public call, before the first attempt.
            this.BeforeCall("RecupererAffAnaEmpruntContratEdition");
            try
            {
                // Retries already made; OnExceptionCall sees 0 on the first failure.
                System.Int32 retryCount = 0;
                while (true)
                {
                    try
                    {
                        // The out arguments are passed straight through, so the inner call assigns
                        // them directly and assigns them again on each retry.
                        return this.InnerInterface.RecupererAffAnaEmpruntContratEdition(dossierId, entiteId, idExercice, provenance, out codeActivite, out codeDecoupe);
                    }
                    catch (System.Exception exception)
                    {
                        // True repeats the forwarded call, false ends the loop by rethrowing.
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
                // Runs once after the last attempt.
                this.AfterCall("RecupererAffAnaEmpruntContratEdition");
            }
        }
    }
}
