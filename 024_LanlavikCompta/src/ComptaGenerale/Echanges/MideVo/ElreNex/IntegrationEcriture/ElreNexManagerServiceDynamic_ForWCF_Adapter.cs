namespace Lanlavik.Compta.ComptaGenerale.Echanges.MideVo.ElreNex.IntegrationEcriture
{
    using Lanlavik.Compta.ComptaGenerale.Echanges.MideVo.ElreNex.IntegrationEcriture;
    using Lanlavik.ServiceModel;
    using Lanlavik.ServiceModel.Runtime.Proxies;

    /// <summary>
    /// Le proxy utilisé pour appeler un service de type <b>WCF</b>.
    /// </summary>
    public class ElreNexManagerServiceDynamic_ForWCF_Adapter :
            ServiceProxyBase<IElreNexManagerServiceDynamic_ForWCF>, IElreNexManagerService
    {
        /// <summary>
        /// Construit un proxy de type <b>WCF</b>.
        /// </summary>
        /// <param name="endpointConfigurationName">Le nom de la configuration de l'<i>endPoint</i>.</param>
        /// <param name="wcfFileConfig">Le fichier de configuration de l'appel à un service <b>WCF</b>.</param>
        /// <param name="context">Le contexte courant.</param>
        /// <param name="serviceProvider">Le fournisseur de service.</param>
        public ElreNexManagerServiceDynamic_ForWCF_Adapter(string endpointConfigurationName, string wcfFileConfig, ClientContextBase context, ServiceProvider serviceProvider)
                : base(endpointConfigurationName, wcfFileConfig, context, serviceProvider)
        {
        }

        /// <summary>
        /// Actualiser
        /// </summary>
        /// <param name="estDownloadEnable">Site Web ElreNex accessible</param>
        /// <param name="authenticateResult">Résultat de l'authentification</param>
        public virtual void Actualiser(bool estDownloadEnable, Lanlavik.Progiciel.Data.Domain.AuthenticationResult authenticateResult)
        {
            string methodName = "Actualiser";
            // Outside the try, so a failure here skips both the call and AfterCall.
            this.BeforeCall(methodName);
            try
            {
                int tryCount = 0;
                while (true)
                {
                    try
                    {
                        // Actualiser returns nothing, so success is signalled by leaving the loop
                        // below.
                        this.InnerInterface.Actualiser(estDownloadEnable, authenticateResult);
                        // Without this break a successful call would be made again, since the loop
                        // otherwise ends only by a rethrow.
                        break;
                    }
                    catch (System.Exception ex)
                    {
                        // Retry decision as elsewhere; tryCount is 0 on the first failure.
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
                // Runs once per call, after the loop ends.
                this.AfterCall(methodName);
            }
        }
    }
}
