/*
 * Exposes ISynchroSauvegardeStreamingService over a channel typed
 * ISynchroSauvegardeStreamingServiceDynamic_ForWCF, configured from an endpoint name and a
 * configuration file. Both members, RemonterSauvegardeSurCollaboratif and Check, forward their
 * single argument to InnerInterface and return its ResponseBase. Each does so inside BeforeCall, a
 * loop that repeats while OnExceptionCall accepts the failure, and AfterCall in a finally block.
 */
using System;
using Lanlavik.Compta.External.Collaboratif;
using Lanlavik.ServiceModel;
using Lanlavik.ServiceModel.Runtime.Proxies;
using Lanlavik.ServiceModel.Streaming;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesCollaboratif
{
    public class SynchroSauvegardeStreamingServiceDynamic_ForWCF_Adapter : ServiceProxyBase<ISynchroSauvegardeStreamingServiceDynamic_ForWCF>, ISynchroSauvegardeStreamingService, IServiceBase
    {
        /// <summary>
        /// The endpoint name, configuration file, context and service provider all go to
        /// ServiceProxyBase unchanged.
        /// </summary>
        public SynchroSauvegardeStreamingServiceDynamic_ForWCF_Adapter(string endpointConfigurationName, string wcfFileConfig, ClientContextBase context, ServiceProvider serviceProvider)
            : base(endpointConfigurationName, wcfFileConfig, context, serviceProvider)
        {
        }

        /// <summary>
        /// Takes one PublicationCollaboratifStreamParameters object and returns the response typed
        /// as ResponseBase.
        /// </summary>
        public virtual ResponseBase RemonterSauvegardeSurCollaboratif(PublicationCollaboratifStreamParameters parametre)
        {
            base.BeforeCall("RemonterSauvegardeSurCollaboratif");
            int num = 0;
            ResponseBase result;
            try
            {
                while (true)
                {
                    try
                    {
                        // On a retry the same parametre instance is sent again; this method does
                        // not rebuild or reset it between attempts.
                        result = base.InnerInterface.RemonterSauvegardeSurCollaboratif(parametre);
                    }
                    catch (Exception exception)
                    {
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
                base.AfterCall("RemonterSauvegardeSurCollaboratif");
            }
            return result;
        }

        /// <summary>
        /// Takes the general ParametersBase type rather than the publication parameters and follows
        /// the same retry flow under the label "Check".
        /// </summary>
        public virtual ResponseBase Check(ParametersBase param)
        {
            base.BeforeCall("Check");
            int num = 0;
            ResponseBase result;
            try
            {
                while (true)
                {
                    try
                    {
                        // As above, param is forwarded as is, and again unchanged on each retry.
                        result = base.InnerInterface.Check(param);
                    }
                    catch (Exception exception)
                    {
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
                // Same label as the BeforeCall, so the two hooks pair up for this operation.
                base.AfterCall("Check");
            }
            return result;
        }
    }
}
