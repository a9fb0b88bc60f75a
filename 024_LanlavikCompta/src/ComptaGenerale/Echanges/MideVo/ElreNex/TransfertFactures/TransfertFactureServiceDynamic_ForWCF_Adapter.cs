namespace Lanlavik.Compta.ComptaGenerale.Echanges.MideVo.ElreNex.TransfertFactures
{
    using Lanlavik.Compta.ComptaGenerale.Echanges.MideVo.ElreNex.TransfertFactures;
    using Lanlavik.Data;
    using Lanlavik.ServiceModel;
    using Lanlavik.ServiceModel.Runtime.Proxies;

    /// <summary>
    /// Le proxy utilisé pour appeler un service de type <b>WCF</b>.
    /// </summary>
    public class TransfertFactureServiceDynamic_ForWCF_Adapter :
            ServiceProxyBase<ITransfertFactureServiceDynamic_ForWCF>, ITransfertFactureService
    {
        /// <summary>
        /// Construit un proxy de type <b>WCF</b>.
        /// </summary>
        /// <param name="endpointConfigurationName">Le nom de la configuration de l'<i>endPoint</i>.</param>
        /// <param name="wcfFileConfig">Le fichier de configuration de l'appel à un service <b>WCF</b>.</param>
        /// <param name="context">Le contexte courant.</param>
        /// <param name="serviceProvider">Le fournisseur de service.</param>
        public TransfertFactureServiceDynamic_ForWCF_Adapter(string endpointConfigurationName, string wcfFileConfig, ClientContextBase context, ServiceProvider serviceProvider)
                : base(endpointConfigurationName, wcfFileConfig, context, serviceProvider)
        {
        }

        /// <summary>
        /// Controle si on a le droit d'écrire à cet endroit
        /// </summary>
        /// <param name="cheminRepertoire">Chemin du repertoire dans lequel on va écrire</param>
        /// <returns>Code et message retour</returns>
        public virtual BusinessResult ControleCheminAccessibleEnEcriture(string cheminRepertoire)
        {
            string methodName = "ControleCheminAccessibleEnEcriture";
            // Outside the try: if it throws, no attempt is made and AfterCall is skipped.
            this.BeforeCall(methodName);
            try
            {
                int tryCount = 0;
                // Exits only by returning the result or by rethrowing once OnExceptionCall returns
                // false.
                while (true)
                {
                    try
                    {
                        // Each attempt sends the same path again.
                        return this.InnerInterface.ControleCheminAccessibleEnEcriture(cheminRepertoire);
                    }
                    catch (System.Exception ex)
                    {
                        // tryCount counts earlier failures: 0 on the first, then 1, 2 and so on.
                        if (this.OnExceptionCall(ex, tryCount))
                        {
                            tryCount++;
                        }
                        else
                        {
                            // A bare throw keeps the original stack trace.
                            throw;
                        }
                    }
                }
            }
            finally
            {
                // Runs once, after the final attempt, on success and on failure.
                this.AfterCall(methodName);
            }
        }
    }
}
