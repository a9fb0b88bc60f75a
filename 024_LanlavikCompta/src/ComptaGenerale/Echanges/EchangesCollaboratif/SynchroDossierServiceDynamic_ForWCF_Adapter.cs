/*
 * Exposes ISynchroDossierService on top of a channel typed ISynchroDossierServiceDynamic_ForWCF.
 * The constructor hands an endpoint configuration name and a configuration file to
 * ServiceProxyBase. Each call is forwarded to InnerInterface inside the same BeforeCall, retry
 * loop and AfterCall sequence.
 */
using System;
using Lanlavik.Data;
using Lanlavik.ServiceModel;
using Lanlavik.ServiceModel.Runtime.Proxies;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesCollaboratif
{
    public class SynchroDossierServiceDynamic_ForWCF_Adapter : ServiceProxyBase<ISynchroDossierServiceDynamic_ForWCF>, ISynchroDossierService, IServiceBase
    {
        /// <summary>
        /// All four arguments go straight to ServiceProxyBase; the adapter keeps nothing itself.
        /// </summary>
        public SynchroDossierServiceDynamic_ForWCF_Adapter(string endpointConfigurationName, string wcfFileConfig, ClientContextBase context, ServiceProvider serviceProvider)
            : base(endpointConfigurationName, wcfFileConfig, context, serviceProvider)
        {
        }

        public virtual BusinessResult SupprimerEntrepriseSurCollaboratif(Guid dossierId, Guid identifiantEchange, string codeDossier, bool estEtalon, Guid rapportId, string codeCollaborateur)
        {
            base.BeforeCall("SupprimerEntrepriseSurCollaboratif");
            int num = 0;
            BusinessResult result;
            try
            {
                while (true)
                {
                    try
                    {
                        // Arguments pass through directly in the same order, with no
                        // SingleChannelCallParameter wrapping, and the result already has the
                        // BusinessResult type, so no cast is needed.
                        result = base.InnerInterface.SupprimerEntrepriseSurCollaboratif(dossierId, identifiantEchange, codeDossier, estEtalon, rapportId, codeCollaborateur);
                    }
                    catch (Exception exception)
                    {
                        // A failure from the inner interface is retried while OnExceptionCall
                        // returns true; otherwise it is rethrown unchanged.
                        if (base.OnExceptionCall(exception, num))
                        {
                            num++;
                            continue;
                        }
                        throw;
                    }
                    break;
                }
            }
            finally
            {
                base.AfterCall("SupprimerEntrepriseSurCollaboratif");
            }
            return result;
        }
    }
}
