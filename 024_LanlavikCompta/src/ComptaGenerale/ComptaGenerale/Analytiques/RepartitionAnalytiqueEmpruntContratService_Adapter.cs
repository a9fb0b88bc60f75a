/*
 * Adapter that exposes IRepartitionAnalytiqueEmpruntContratService as the Dynamic_ForWCF contract
 * by forwarding RecupererAffAnaEmpruntContratEdition to InnerInterface. The call is framed by
 * BeforeCall, a retry loop driven by OnExceptionCall, and AfterCall.
 */
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques
{
    /// <summary>
    /// La classe du service RepartitionAnalytiqueEmpruntContratService.
    /// </summary>
    public class RepartitionAnalytiqueEmpruntContratService_Adapter : Lanlavik.ServiceModel.Runtime.Proxies.StandardServiceStubBase<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.IRepartitionAnalytiqueEmpruntContratService>, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.IRepartitionAnalytiqueEmpruntContratServiceDynamic_ForWCF
    {
        
        /// <summary>
        /// Implémentation du proxy de la méthode RecupererAffAnaEmpruntContratEdition
        /// </summary>
        /// <param name="provenance">La provenance de l'affectation d'emprunt/contrat</param>
        public virtual Lanlavik.Data.BusinessResult RecupererAffAnaEmpruntContratEdition(System.Guid dossierId, System.Guid entiteId, System.Guid idExercice, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Enumerations.ProvenanceRepartitionAnalytique provenance, out System.String codeActivite, out System.String codeDecoupe)
        {
            // Not repeated on retries.
            this.BeforeCall("RecupererAffAnaEmpruntContratEdition");
            try
            {
                System.Int32 retryCount = 0;
                while (true)
                {
                    try
                    {
                        // The out codes are filled in by the inner call itself; on a retry they
                        // are assigned again by the new attempt.
                        return this.InnerInterface.RecupererAffAnaEmpruntContratEdition(dossierId, entiteId, idExercice, provenance, out codeActivite, out codeDecoupe);
                    }
                    catch (System.Exception exception)
                    {
                        // Example: a first failure with 0 that gets true moves retryCount to 1 and
                        // forwards again; false rethrows.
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
                // Once per call, on success or failure.
                this.AfterCall("RecupererAffAnaEmpruntContratEdition");
            }
        }
    }
}
