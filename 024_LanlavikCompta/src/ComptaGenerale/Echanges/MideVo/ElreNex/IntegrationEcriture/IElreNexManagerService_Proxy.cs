/*
 * Implements IElreNexManagerService on the calling side by sending Actualiser through CallMethod
 * over a single channel, packing both arguments with their declared types. The send is wrapped in
 * BeforeCall, a retry loop steered by OnExceptionCall, and AfterCall in a finally block.
 */
namespace Lanlavik.Compta.ComptaGenerale.Echanges.MideVo.ElreNex.IntegrationEcriture
{
    using Lanlavik.Compta.ComptaGenerale.Echanges.MideVo.ElreNex.IntegrationEcriture;
    using Lanlavik.ServiceModel;
    using Lanlavik.ServiceModel.Runtime.Proxies;

    /// <summary>
    /// Le proxy utilisé pour appeler un service.
    /// </summary>
    public class IElreNexManagerService_Proxy :
            SingleChannelProxyBase, IElreNexManagerService
    {
        /// <summary>
        /// Construit un proxy.
        /// </summary>
        /// <param name="caller">Le caller sur le canal.</param>
        /// <param name="serviceProvider">Le fournisseur de service.</param>
        /// <param name="clientContext">Le contexte client courant.</param>
        public IElreNexManagerService_Proxy(SingleChannelCaller caller, ServiceProvider serviceProvider, ClientContextBase clientContext)
                : base(caller, serviceProvider, clientContext)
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
            // Runs once before any attempt, outside the try.
            this.BeforeCall(methodName);
            try
            {
                // Attempt counter for OnExceptionCall: 0 on the first send, 1 on the first retry.
                int tryCount = 0;
                while (true)
                {
                    try
                    {
                        SingleChannelCallParameter param = new SingleChannelCallParameter(estDownloadEnable, typeof(bool));
                        // The declared type travels with the value, so a null authenticateResult
                        // still names its type; both wrappers are rebuilt on each attempt.
                        SingleChannelCallParameter param2 = new SingleChannelCallParameter(authenticateResult, typeof(Lanlavik.Progiciel.Data.Domain.AuthenticationResult));
                        // The value CallMethod returns is ignored because Actualiser is void; the
                        // target is found by interface type and this name string, which a rename
                        // of the interface method would not update.
                        this.CallMethod(typeof(IElreNexManagerService), "Actualiser", new SingleChannelCallParameter[]
                        {
                            param,
                            param2
                        });
                        // Ends the loop after a successful send; without it the request would be
                        // sent again.
                        break;
                    }
                    catch (System.Exception ex)
                    {
                        // True resends with tryCount one higher; false rethrows with the original
                        // stack trace.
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
                // Runs once per call, after success or after the final rethrow.
                this.AfterCall(methodName);
            }
        }
    }
}
