/*
 * Implements IDomaineService on the calling side by turning each method into a CallMethod request
 * over a single channel, naming the interface type and the method and packing each argument with
 * its declared type. CallMethod returns an untyped value that is cast back to the interface's
 * return type. Each call is wrapped in BeforeCall, a retry loop steered by OnExceptionCall, and
 * AfterCall in a finally block.
 */
namespace Lanlavik.Compta.ComptaGenerale.Echanges.MideVo.ElreNex.Domaine
{
    using Lanlavik.Compta.ComptaGenerale.Echanges.MideVo.ElreNex.Domaine;
    using Lanlavik.Data;
    using Lanlavik.ServiceModel;
    using Lanlavik.ServiceModel.Runtime.Proxies;
    using System;

    /// <summary>
    /// Le proxy utilisé pour appeler un service.
    /// </summary>
    public class IDomaineService_Proxy :
            SingleChannelProxyBase, IDomaineService
    {
        /// <summary>
        /// Construit un proxy.
        /// </summary>
        /// <param name="caller">Le caller sur le canal.</param>
        /// <param name="serviceProvider">Le fournisseur de service.</param>
        /// <param name="clientContext">Le contexte client courant.</param>
        public IDomaineService_Proxy(SingleChannelCaller caller, ServiceProvider serviceProvider, ClientContextBase clientContext)
                : base(caller, serviceProvider, clientContext)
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
            // Name given to both BeforeCall and AfterCall.
            string methodName = "CreerDomaine";
            // Runs once before any attempt; it is outside the try, so a failure here skips
            // AfterCall.
            this.BeforeCall(methodName);
            try
            {
                // Attempt counter handed to OnExceptionCall: 0 on the first send, 1 on the first
                // retry.
                int tryCount = 0;
                while (true)
                {
                    try
                    {
                        // Each argument is wrapped with its declared type, so a null infosDomaine
                        // still carries typeof(InfosDomaine); the wrappers are rebuilt on every
                        // attempt because they live inside the try.
                        SingleChannelCallParameter param = new SingleChannelCallParameter(infosDomaine, typeof(InfosDomaine));
                        SingleChannelCallParameter param2 = new SingleChannelCallParameter(rapportId, typeof(System.Guid));
                        // The array follows the method's parameter order, and the target is
                        // identified by the interface type plus a name string, which a rename of
                        // the interface method would not update. The cast is inside the try, so a
                        // wrong result type goes to OnExceptionCall like any other failure.
                        return (BusinessResult)this.CallMethod(typeof(IDomaineService), "CreerDomaine", new SingleChannelCallParameter[]
                        {
                            param,
                            param2
                        });
                    }
                    catch (System.Exception ex)
                    {
                        // True sends the request again with tryCount one higher; false rethrows.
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
                // Runs once per call, after success, after the final rethrow, or after any number
                // of retries.
                this.AfterCall(methodName);
            }
        }

        /// <summary>
        /// Obtient les informations du domaine
        /// </summary>
        /// <returns>Code et message retour</returns>
        public virtual BusinessResult<InfosDomaine> ObtenirInfosDomaine()
        {
            // Name given to both hooks.
            string methodName = "ObtenirInfosDomaine";
            this.BeforeCall(methodName);
            try
            {
                int tryCount = 0;
                while (true)
                {
                    try
                    {
                        // No arguments, so an empty parameter array is sent; the result is cast to
                        // BusinessResult<InfosDomaine> inside the try.
                        return (BusinessResult<InfosDomaine>)this.CallMethod(typeof(IDomaineService), "ObtenirInfosDomaine", new SingleChannelCallParameter[0]);
                    }
                    catch (System.Exception ex)
                    {
                        // Same retry decision as above, driven by tryCount.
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
                // Paired with the BeforeCall above.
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
                        // The bool is boxed into the wrapper together with typeof(bool).
                        SingleChannelCallParameter param = new SingleChannelCallParameter(pfd, typeof(bool));
                        // A single-element array, matching the one parameter of ActiverPfdDomaine.
                        return (BusinessResult)this.CallMethod(typeof(IDomaineService), "ActiverPfdDomaine", new SingleChannelCallParameter[]
                        {
                            param
                        });
                    }
                    catch (System.Exception ex)
                    {
                        // True retries with tryCount one higher; false rethrows.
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
                // Paired with the BeforeCall above.
                this.AfterCall(methodName);
            }
        }
    }
}
