/*
 * Forwards Actualiser from the WCF contract to InnerInterface, the IElreNexManagerService reached
 * through the stub base, between BeforeCall and AfterCall, calling again while OnExceptionCall
 * returns true.
 */
namespace Lanlavik.Compta.ComptaGenerale.Echanges.MideVo.ElreNex.IntegrationEcriture
{
    using Lanlavik.Compta.ComptaGenerale.Echanges.MideVo.ElreNex.IntegrationEcriture;
    using Lanlavik.ServiceModel.Runtime.Proxies;

    /// <summary>
    /// Le 'stub' exposé à distance, et qui utilise le 'inner' (stub non distant).
    /// </summary>
    public class ElreNexManagerService_Adapter :
            StandardServiceStubBase<IElreNexManagerService>,
            IElreNexManagerServiceDynamic_ForWCF
    {
        /// <summary>
        /// Actualiser
        /// </summary>
        /// <param name="estDownloadEnable">Site Web ElreNex accessible</param>
        /// <param name="authenticateResult">Résultat de l'authentification</param>
        public virtual void Actualiser(bool estDownloadEnable, Lanlavik.Progiciel.Data.Domain.AuthenticationResult authenticateResult)
        {
            string methodName = "Actualiser";
            // Runs once, before the loop and outside the try.
            this.BeforeCall(methodName);
            try
            {
                // Failed-attempt count passed to OnExceptionCall, starting at 0.
                int tryCount = 0;
                while (true)
                {
                    try
                    {
                        this.InnerInterface.Actualiser(estDownloadEnable, authenticateResult);
                        // Actualiser returns nothing, so this break is what ends the loop after
                        // success; without it the inner call would run again.
                        break;
                    }
                    catch (System.Exception ex)
                    {
                        // True repeats the call with tryCount one higher; false rethrows with the
                        // original stack trace.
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
                // Runs once per call, whether it succeeded or threw.
                this.AfterCall(methodName);
            }
        }
    }
}
