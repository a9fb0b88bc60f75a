namespace Lanlavik.Compta.ComptaGenerale.Echanges.MideVo.ElreNex.Domaine
{
    using Lanlavik.Compta.ComptaGenerale.Echanges.MideVo.ElreNex.Domaine;
    using Lanlavik.Data;
    using Lanlavik.ServiceModel;
    using Lanlavik.ServiceModel.Runtime.Proxies;
    using System;

    /// <summary>
    /// Le proxy utilisé pour appeler un service de type <b>WCF</b>.
    /// </summary>
    public class DomaineServiceDynamic_ForWCF_Adapter :
            ServiceProxyBase<IDomaineServiceDynamic_ForWCF>, IDomaineService
    {
        /// <summary>
        /// Construit un proxy de type <b>WCF</b>.
        /// </summary>
        /// <param name="endpointConfigurationName">Le nom de la configuration de l'<i>endPoint</i>.</param>
        /// <param name="wcfFileConfig">Le fichier de configuration de l'appel à un service <b>WCF</b>.</param>
        /// <param name="context">Le contexte courant.</param>
        /// <param name="serviceProvider">Le fournisseur de service.</param>
        public DomaineServiceDynamic_ForWCF_Adapter(string endpointConfigurationName, string wcfFileConfig, ClientContextBase context, ServiceProvider serviceProvider)
                : base(endpointConfigurationName, wcfFileConfig, context, serviceProvider)
        {
        }

        /// <summary>
        /// Créer le domaine
        /// </summary>
        /// <param name="infosDomaine">Infos du domaine source</param>
        /// <param name="rapportId">Identifiant du rapport</param>
        /// <returns>Code et message retour</returns>
        public virtual BusinessResult CreerDomaine(InfosDomaine infosDomaine, System.Guid rapportId)
        {
            string methodName = "CreerDomaine";
            // Outside the try: a failure here makes no attempt and skips AfterCall.
            this.BeforeCall(methodName);
            try
            {
                // Failures already retried; 0 on the first failure.
                int tryCount = 0;
                // Leaves only by a return or a rethrow; the number of attempts is bounded only by
                // OnExceptionCall.
                while (true)
                {
                    try
                    {
                        // Creation is resent with the same infosDomaine and rapportId on each
                        // attempt; if a failed attempt had already created the domain remotely,
                        // the retry asks for it again.
                        return this.InnerInterface.CreerDomaine(infosDomaine, rapportId);
                    }
                    catch (System.Exception ex)
                    {
                        if (this.OnExceptionCall(ex, tryCount))
                        {
                            tryCount++;
                        }
                        else
                        {
                            // Bare throw keeps the original exception and stack trace.
                            throw;
                        }
                    }
                }
            }
            finally
            {
                // Runs once per call, after the last attempt.
                this.AfterCall(methodName);
            }
        }

        /// <summary>
        /// Obtient les informations du domaine
        /// </summary>
        /// <returns>Code et message retour</returns>
        public virtual BusinessResult<InfosDomaine> ObtenirInfosDomaine()
        {
            string methodName = "ObtenirInfosDomaine";
            this.BeforeCall(methodName);
            try
            {
                int tryCount = 0;
                while (true)
                {
                    try
                    {
                        // No arguments, so each attempt is the same request.
                        return this.InnerInterface.ObtenirInfosDomaine();
                    }
                    catch (System.Exception ex)
                    {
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
                this.AfterCall(methodName);
            }
        }

        /// <summary>
        /// Activer ou désactiver le PFD sur le domaine
        /// </summary>
        /// <param name="pfd">Activer pfd</param>
        /// <returns>Code et message retour</returns>
        public virtual BusinessResult ActiverPfdDomaine(bool pfd)
        {
            string methodName = "ActiverPfdDomaine";
            this.BeforeCall(methodName);
            try
            {
                int tryCount = 0;
                while (true)
                {
                    try
                    {
                        // The same pfd value is resent on retry, so a repeated attempt asks for
                        // the same state rather than toggling it.
                        return this.InnerInterface.ActiverPfdDomaine(pfd);
                    }
                    catch (System.Exception ex)
                    {
                        // Same retry rule as above: tryCount is 0 on the first failure.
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
                this.AfterCall(methodName);
            }
        }
    }
}
