/*
 * Adapter that implements IRepartitionAnalytiqueImmoStockService over a ServiceProxyBase for the
 * Dynamic_ForWCF contract. The endpoint configuration name, WCF configuration file, client context
 * and service provider go straight to the base. Each of the three methods forwards its arguments
 * unchanged to InnerInterface inside one frame: BeforeCall once, a loop that retries while
 * OnExceptionCall returns true, and AfterCall in finally. There is no shared state here beyond the
 * base class.
 */
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques
{
    /// <summary>
    /// La classe du proxy de l'interface RepartitionAnalytiqueImmoStockServiceDynamic_ForWCF.
    /// </summary>
    public class RepartitionAnalytiqueImmoStockServiceDynamic_ForWCF_Adapter : Lanlavik.ServiceModel.Runtime.Proxies.ServiceProxyBase<IRepartitionAnalytiqueImmoStockServiceDynamic_ForWCF>, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.IRepartitionAnalytiqueImmoStockService
    {

        /// <summary>
        /// Constructeur de la classe RepartitionAnalytiqueImmoStockServiceDynamic_ForWCF_Adapter
        /// </summary>
        /// <param name="endpointConfigurationName"></param>
        /// <param name="wcfFileConfig"></param>
        /// <param name="context"></param>
        /// <param name="serviceProvider"></param>
        public RepartitionAnalytiqueImmoStockServiceDynamic_ForWCF_Adapter(string endpointConfigurationName, string wcfFileConfig, Lanlavik.ServiceModel.ClientContextBase context, Lanlavik.ServiceModel.ServiceProvider serviceProvider) : 
                base(endpointConfigurationName, wcfFileConfig, context, serviceProvider)
        {
        }

        /// <summary>
        /// Implémentation du proxy de la méthode ChargerRepartitionAnalytiqueImmo
        /// </summary>
        /// <param name="nrImmo">Le numéro d'immobilisation</param>
        /// <param name="nrImmo2">Le sous-numéro d'immobilisation</param>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<LigneAffectationAnaImmoStock>> ChargerRepartitionAnalytiqueImmo(System.Guid dossierId, System.Guid exerciceId, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Enumerations.ProvenanceRepartitionImmo provenance, string compte, int nrImmo, string nrImmo2)
        {
            // Called once before the first attempt, paired with the AfterCall in finally.
            this.BeforeCall("ChargerRepartitionAnalytiqueImmo");
            try
            {
                // Retries already made, so OnExceptionCall sees 0 on the first failure and 1 on
                // the second.
                int retryCount = 0;
                // Leaves only by returning the inner result or by rethrowing when OnExceptionCall
                // returns false.
                while (true)
                {
                    try
                    {
                        // All six arguments are forwarded unchanged, including a null compte or
                        // nrImmo2, and the inner list result is returned without a cast.
                        return this.InnerInterface.ChargerRepartitionAnalytiqueImmo(dossierId, exerciceId, provenance, compte, nrImmo, nrImmo2);
                    }
                    catch (System.Exception exception)
                    {
                        // Example: failure one gets true with 0, so retryCount becomes 1; failure
                        // two gets false with 1, and that second exception is rethrown.
                        if (this.OnExceptionCall(exception, retryCount))
                        {
                            retryCount++;
                        }
                        else
                        {
                            // The bare throw keeps the original stack trace.
                            throw;
                        }
                    }
                }
            }
            finally
            {
                // Runs after the last attempt, on success or failure.
                this.AfterCall("ChargerRepartitionAnalytiqueImmo");
            }
        }

        /// <summary>
        /// Implémentation du proxy de la méthode ChargerRepartitionAnalytiqueStock
        /// </summary>
        /// <param name="classe">Classe de l'article de stock</param>
        /// <param name="categorie">Catégorie de classe de l'article de stock</param>
        /// <param name="codeLigne">Le code du mouvement de stock</param>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<LigneAffectationAnaLigneStock>> ChargerRepartitionAnalytiqueStock(System.Guid dossierId, System.Guid exerciceId, System.Guid axeId, int codeLigne, string classe, string categorie)
        {
            // Same frame as ChargerRepartitionAnalytiqueImmo, for the stock-line variant.
            this.BeforeCall("ChargerRepartitionAnalytiqueStock");
            try
            {
                int retryCount = 0;
                while (true)
                {
                    try
                    {
                        // The argument order differs from the XML docs above (axeId, then
                        // codeLigne, then classe and categorie); it matches the method signature
                        // and is forwarded unchanged.
                        return this.InnerInterface.ChargerRepartitionAnalytiqueStock(dossierId, exerciceId, axeId, codeLigne, classe, categorie);
                    }
                    catch (System.Exception exception)
                    {
                        // True forwards the same six values again.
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
                // Once per public call.
                this.AfterCall("ChargerRepartitionAnalytiqueStock");
            }
        }

        /// <summary>
        /// Implémentation du proxy de la méthode GererRepartAnaPourTransfertVersModuleStock
        /// </summary>
        /// <param name="listeAffectationLigneStock">Liste des affectations analytiques à créer</param>
        public virtual Lanlavik.Data.BusinessResult GererRepartAnaPourTransfertVersModuleStock(System.Guid dossierId, System.Guid exerciceId, System.Collections.Generic.List<LigneAffectationAnaLigneStock> listeAffectationLigneStock, Lanlavik.Compta.ComptaGenerale.Stocks.ParamStocksApproGL paramStocksApproGL)
        {
            // Same frame, this time around a call that returns a non-generic BusinessResult.
            this.BeforeCall("GererRepartAnaPourTransfertVersModuleStock");
            try
            {
                int retryCount = 0;
                while (true)
                {
                    try
                    {
                        // A retry passes the same list and ParamStocksApproGL objects again, in
                        // whatever state the failed attempt left them.
                        return this.InnerInterface.GererRepartAnaPourTransfertVersModuleStock(dossierId, exerciceId, listeAffectationLigneStock, paramStocksApproGL);
                    }
                    catch (System.Exception exception)
                    {
                        // A false answer ends the loop with the rethrow below.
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
                // Runs once after the final attempt.
                this.AfterCall("GererRepartAnaPourTransfertVersModuleStock");
            }
        }
    }
}
