namespace Lanlavik.Compta.ComptaGenerale.Echanges.MideVo.ElreNex.TransfertFactures
{
    using Lanlavik.Compta.ComptaGenerale.Echanges.MideVo.ElreNex.TransfertFactures;
    using Lanlavik.Data;
    using Lanlavik.ServiceModel.Runtime.Proxies;

    /// <summary>
    /// Le 'stub' exposé à distance, et qui utilise le 'inner' (stub non distant).
    /// </summary>
    public class TransfertFactureService_Adapter :
            StandardServiceStubBase<ITransfertFactureService>,
            ITransfertFactureServiceDynamic_ForWCF
    {
        /// <summary>
        /// Controle si on a le droit d'écrire à cet endroit
        /// </summary>
        /// <param name="cheminRepertoire">Chemin du repertoire dans lequel on va écrire</param>
        /// <returns>Code et message retour</returns>
        public virtual BusinessResult ControleCheminAccessibleEnEcriture(string cheminRepertoire)
        {
            string methodName = "ControleCheminAccessibleEnEcriture";
            // Stub-side hook, run once per incoming request and outside the try.
            this.BeforeCall(methodName);
            try
            {
                int tryCount = 0;
                while (true)
                {
                    try
                    {
                        // InnerInterface is the non-remote stub; its exceptions enter the retry
                        // decision below, apart from any retries by the caller.
                        return this.InnerInterface.ControleCheminAccessibleEnEcriture(cheminRepertoire);
                    }
                    catch (System.Exception ex)
                    {
                        // The first failure is offered with tryCount 0.
                        if (this.OnExceptionCall(ex, tryCount))
                        {
                            tryCount++;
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
                // Pairs with BeforeCall once per request, whatever the number of attempts.
                this.AfterCall(methodName);
            }
        }
    }
}
