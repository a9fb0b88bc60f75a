/*
 * Sends each of the three contract calls through the inherited CallMethod, naming the target by
 * the IDossierModeReglementService type and the method name as a string. Every argument is wrapped
 * in a SingleChannelCallParameter that carries its declared type. All three methods follow the
 * same steps: BeforeCall, then attempts in a loop until one returns or OnExceptionCall refuses a
 * retry, then AfterCall in a finally block.
 */
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Reglements
{
    using System;
    using System.Collections.Generic;

    using Lanlavik.ServiceModel;
    using Lanlavik.ServiceModel.Runtime.Proxies;
    using Lanlavik.Data;

    /// <summary>
    /// Proxy du service IDossierModeReglementService.
    /// </summary>
    public class IDossierModeReglementService_Proxy : SingleChannelProxyBase, IDossierModeReglementService
    {
        /// <summary>
        /// Constructeur du proxy.
        /// </summary>
        public IDossierModeReglementService_Proxy(SingleChannelCaller caller, ServiceProvider serviceProvider, ClientContextBase clientContext) : base(caller, serviceProvider, clientContext)
        {
        }

        /// <summary>
        /// IDossierModeReglementService.ChargerListeDossierModeReglement
        /// </summary>
        public virtual BusinessResult<List<DossierModeReglement>> ChargerListeDossierModeReglement(List<DossierModeReglement> listeALire)
        {
            // BeforeCall runs before the try block, so if it throws, no attempt is made and
            // AfterCall is skipped.
            this.BeforeCall("ChargerListeDossierModeReglement");
            // This counts retries that have been granted, not attempts, and it restarts at 0 on
            // every call.
            int retryCount = 0;
            try
            {
                // The loop ends only by returning or rethrowing, so any limit on retries comes
                // from OnExceptionCall alone.
                while (true)
                {
                    try
                    {
                        // The parameter is rebuilt on each attempt. Its declared type is given
                        // explicitly, so it is still known when listeALire is null.
                        SingleChannelCallParameter listeALireParameter = new SingleChannelCallParameter(listeALire, typeof(List<DossierModeReglement>), SingleChannelCallParameterModifier.None);
                        // If the result is not of the expected type, the cast throws, and that
                        // exception also goes to OnExceptionCall.
                        return (BusinessResult<List<DossierModeReglement>>)this.CallMethod(typeof(IDossierModeReglementService), "ChargerListeDossierModeReglement", listeALireParameter);
                    }
                    catch (Exception exception)
                    {
                        // The first failure passes 0. The bare throw rethrows the last exception
                        // with its stack trace intact.
                        if (this.OnExceptionCall(exception, retryCount)) { retryCount++; } else throw;
                    }
                }
            }
            finally
            {
                // This runs once per call, whether it ended in success or a rethrow. The name must
                // match the one given to BeforeCall.
                this.AfterCall("ChargerListeDossierModeReglement");
            }
        }

        /// <summary>
        /// IDossierModeReglementService.EnregistrerListeDossierModeReglement
        /// </summary>
        public virtual BusinessResult EnregistrerListeDossierModeReglement(List<DossierModeReglement> listeAjoutes, List<DossierModeReglement> listeModifies, List<DossierModeReglement> listeSupprimes)
        {
            this.BeforeCall("EnregistrerListeDossierModeReglement");
            int retryCount = 0;
            try
            {
                while (true)
                {
                    try
                    {
                        // The three lists are passed in this order: added, modified, deleted. A
                        // retry resends all three, so the same changes may reach the service more
                        // than once.
                        SingleChannelCallParameter listeAjoutesParameter = new SingleChannelCallParameter(listeAjoutes, typeof(List<DossierModeReglement>), SingleChannelCallParameterModifier.None);
                        SingleChannelCallParameter listeModifiesParameter = new SingleChannelCallParameter(listeModifies, typeof(List<DossierModeReglement>), SingleChannelCallParameterModifier.None);
                        SingleChannelCallParameter listeSupprimesParameter = new SingleChannelCallParameter(listeSupprimes, typeof(List<DossierModeReglement>), SingleChannelCallParameterModifier.None);
                        return (BusinessResult)this.CallMethod(typeof(IDossierModeReglementService), "EnregistrerListeDossierModeReglement", listeAjoutesParameter, listeModifiesParameter, listeSupprimesParameter);
                    }
                    catch (Exception exception)
                    {
                        if (this.OnExceptionCall(exception, retryCount)) { retryCount++; } else throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("EnregistrerListeDossierModeReglement");
            }
        }

        /// <summary>
        /// IDossierModeReglementService.VerifierEstListeDossierModeReglementSupprimable
        /// </summary>
        public virtual BusinessResult VerifierEstListeDossierModeReglementSupprimable(List<DossierModeReglement> listeAVerifier)
        {
            this.BeforeCall("VerifierEstListeDossierModeReglementSupprimable");
            int retryCount = 0;
            try
            {
                while (true)
                {
                    try
                    {
                        // A null list is sent as is, with no check here.
                        SingleChannelCallParameter listeAVerifierParameter = new SingleChannelCallParameter(listeAVerifier, typeof(List<DossierModeReglement>), SingleChannelCallParameterModifier.None);
                        return (BusinessResult)this.CallMethod(typeof(IDossierModeReglementService), "VerifierEstListeDossierModeReglementSupprimable", listeAVerifierParameter);
                    }
                    catch (Exception exception)
                    {
                        if (this.OnExceptionCall(exception, retryCount)) { retryCount++; } else throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("VerifierEstListeDossierModeReglementSupprimable");
            }
        }
    }
}
