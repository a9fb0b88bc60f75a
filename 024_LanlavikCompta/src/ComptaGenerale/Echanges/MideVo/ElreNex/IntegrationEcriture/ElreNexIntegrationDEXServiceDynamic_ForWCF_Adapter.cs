namespace Lanlavik.Compta.ComptaGenerale.Echanges.MideVo.ElreNex.IntegrationEcriture
{
    using Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers;
    using Lanlavik.Compta.ComptaGenerale.Echanges.MideVo.ElreNex.IntegrationEcriture;
    using Lanlavik.Data;
    using Lanlavik.ServiceModel;
    using Lanlavik.ServiceModel.Runtime.Proxies;
    using System;

    /// <summary>
    /// Le proxy utilisé pour appeler un service de type <b>WCF</b>.
    /// </summary>
    public class ElreNexIntegrationDEXServiceDynamic_ForWCF_Adapter :
            ServiceProxyBase<IElreNexIntegrationDEXServiceDynamic_ForWCF>, IElreNexIntegrationDEXService
    {
        /// <summary>
        /// Construit un proxy de type <b>WCF</b>.
        /// </summary>
        /// <param name="endpointConfigurationName">Le nom de la configuration de l'<i>endPoint</i>.</param>
        /// <param name="wcfFileConfig">Le fichier de configuration de l'appel à un service <b>WCF</b>.</param>
        /// <param name="context">Le contexte courant.</param>
        /// <param name="serviceProvider">Le fournisseur de service.</param>
        public ElreNexIntegrationDEXServiceDynamic_ForWCF_Adapter(string endpointConfigurationName, string wcfFileConfig, ClientContextBase context, ServiceProvider serviceProvider)
                : base(endpointConfigurationName, wcfFileConfig, context, serviceProvider)
        {
        }

        /// <summary>
        /// Intégrer un fichier DEX
        /// </summary>
        /// <param name="idTraitementTransaction">Id du traitement de transaction</param>
        /// <param name="dossier">Dossier sur lequel on intègre le fichier DEX</param>
        /// <param name="cheminFichierDex">Chemin du fichier Dex à traiter</param>
        /// <returns>Code et message retour</returns>
        public virtual BusinessResult<ElreNexRetourIntegrationDEX> IntegrerFichierDEX(Guid idTraitementTransaction, Dossier dossier, string cheminFichierDex)
        {
            string methodName = "IntegrerFichierDEX";
            // Outside the try: a failure here makes no attempt and skips AfterCall.
            this.BeforeCall(methodName);
            try
            {
                // Earlier failures; 0 when the first failure is offered to OnExceptionCall.
                int tryCount = 0;
                while (true)
                {
                    try
                    {
                        // Each attempt sends the same idTraitementTransaction, dossier and file
                        // path; if a failed attempt had already integrated the file remotely, a
                        // retry asks for the integration again under the same transaction id.
                        return this.InnerInterface.IntegrerFichierDEX(idTraitementTransaction, dossier, cheminFichierDex);
                    }
                    catch (System.Exception ex)
                    {
                        if (this.OnExceptionCall(ex, tryCount))
                        {
                            tryCount++;
                        }
                        else
                        {
                            // Bare throw keeps the original stack trace.
                            throw;
                        }
                    }
                }
            }
            finally
            {
                // Runs once per call, after success or the final rethrow.
                this.AfterCall(methodName);
            }
        }
    }
}
