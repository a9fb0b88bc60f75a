/*
 * Serves the three domain operations behind the WCF contract by forwarding each one to
 * InnerInterface, the IDomaineService reached through the StandardServiceStubBase base, and hands
 * the inner result back unchanged. Every method has the same shape: BeforeCall with the method
 * name, then a loop around the inner call in which OnExceptionCall decides from the exception and
 * the attempt count whether to try again, then AfterCall in a finally block.
 */
namespace Lanlavik.Compta.ComptaGenerale.Echanges.MideVo.ElreNex.Domaine
{
    using Lanlavik.Compta.ComptaGenerale.Echanges.MideVo.ElreNex.Domaine;
    using Lanlavik.Data;
    using Lanlavik.ServiceModel.Runtime.Proxies;
    using System;

    /// <summary>
    /// Le 'stub' exposé à distance, et qui utilise le 'inner' (stub non distant).
    /// </summary>
    public class DomaineService_Adapter :
            StandardServiceStubBase<IDomaineService>,
            IDomaineServiceDynamic_ForWCF
    {
        /// <summary>
        /// Créer le domaine
        /// </summary>
        /// <param name="infosDomaine">Infos du domaine source</param>
        /// <param name="rapportId">Identifiant du rapport</param>
        /// <returns>Code et message retour</returns>
        public virtual BusinessResult CreerDomaine(InfosDomaine infosDomaine, System.Guid rapportId)
        {
            // The same name string goes to BeforeCall and AfterCall, so the two hooks see one
            // operation name for this call.
            string methodName = "CreerDomaine";
            // Runs once before the loop, so retries do not repeat it; it sits outside the try, so
            // if it throws AfterCall is not run.
            this.BeforeCall(methodName);
            try
            {
                // Counts failed attempts: 0 on the first call, 1 on the first retry, and so on;
                // OnExceptionCall receives this value.
                int tryCount = 0;
                while (true)
                {
                    try
                    {
                        // Returning leaves both the loop and the try, and the finally block still
                        // runs.
                        return this.InnerInterface.CreerDomaine(infosDomaine, rapportId);
                    }
                    catch (System.Exception ex)
                    {
                        // True means call the inner service again with tryCount one higher; false
                        // ends the loop by rethrowing.
                        if (this.OnExceptionCall(ex, tryCount))
                        {
                            tryCount++;
                        }
                        else
                        {
                            // A bare throw rethrows the caught exception with its original stack
                            // trace.
                            throw;
                        }
                    }
                }
            }
            finally
            {
                // Runs exactly once per call, whether it returned or threw, even after several
                // retries.
                this.AfterCall(methodName);
            }
        }

        /// <summary>
        /// Obtient les informations du domaine
        /// </summary>
        /// <returns>Code et message retour</returns>
        public virtual BusinessResult<InfosDomaine> ObtenirInfosDomaine()
        {
            // Name passed to both hooks for this operation.
            string methodName = "ObtenirInfosDomaine";
            this.BeforeCall(methodName);
            try
            {
                int tryCount = 0;
                while (true)
                {
                    try
                    {
                        return this.InnerInterface.ObtenirInfosDomaine();
                    }
                    catch (System.Exception ex)
                    {
                        // Same retry decision as CreerDomaine, driven by tryCount.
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
                // Paired with the BeforeCall above, once per call.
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
            // Called once, outside the retry loop.
            this.BeforeCall(methodName);
            try
            {
                int tryCount = 0;
                while (true)
                {
                    try
                    {
                        return this.InnerInterface.ActiverPfdDomaine(pfd);
                    }
                    catch (System.Exception ex)
                    {
                        // True retries with the same pfd value; false rethrows.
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
                // Paired with the BeforeCall above, once per call.
                this.AfterCall(methodName);
            }
        }
    }
}
