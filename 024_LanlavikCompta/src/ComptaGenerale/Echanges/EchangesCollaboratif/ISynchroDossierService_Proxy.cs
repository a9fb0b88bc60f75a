/*
 * Client proxy for ISynchroDossierService's single operation, SupprimerEntrepriseSurCollaboratif.
 * Its six arguments are wrapped with their declared types, sent through the inherited CallMethod
 * under the operation name, and the result is cast to BusinessResult. BeforeCall and AfterCall
 * bracket a loop that repeats the call while OnExceptionCall accepts the failure.
 */
using System;
using Lanlavik.Data;
using Lanlavik.ServiceModel;
using Lanlavik.ServiceModel.Runtime.Proxies;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesCollaboratif
{
    /// <summary>
    /// No fields of its own; everything the call relies on comes from SingleChannelProxyBase
    /// through the constructor.
    /// </summary>
    public class ISynchroDossierService_Proxy : SingleChannelProxyBase, ISynchroDossierService, IServiceBase
    {
        public ISynchroDossierService_Proxy(SingleChannelCaller caller, ServiceProvider serviceProvider, ClientContextBase clientContext)
            : base(caller, serviceProvider, clientContext)
        {
        }

        /// <summary>
        /// Three of the six arguments are Guid; since they share a type, only their position tells
        /// dossierId, identifiantEchange and rapportId apart.
        /// </summary>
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
                        SingleChannelCallParameter parameter = new SingleChannelCallParameter(dossierId, typeof(Guid), default(SingleChannelCallParameterModifier));
                        SingleChannelCallParameter parameter2 = new SingleChannelCallParameter(identifiantEchange, typeof(Guid), default(SingleChannelCallParameterModifier));
                        SingleChannelCallParameter parameter3 = new SingleChannelCallParameter(codeDossier, typeof(string), default(SingleChannelCallParameterModifier));
                        // estEtalon is sent as a bool; nothing in the proxy branches on its value.
                        SingleChannelCallParameter parameter4 = new SingleChannelCallParameter(estEtalon, typeof(bool), default(SingleChannelCallParameterModifier));
                        SingleChannelCallParameter parameter5 = new SingleChannelCallParameter(rapportId, typeof(Guid), default(SingleChannelCallParameterModifier));
                        SingleChannelCallParameter parameter6 = new SingleChannelCallParameter(codeCollaborateur, typeof(string), default(SingleChannelCallParameterModifier));
                        // The array keeps the signature order: dossierId, identifiantEchange,
                        // codeDossier, estEtalon, rapportId, codeCollaborateur.
                        result = (BusinessResult)base.CallMethod(typeof(ISynchroDossierService), "SupprimerEntrepriseSurCollaboratif", new SingleChannelCallParameter[6] { parameter, parameter2, parameter3, parameter4, parameter5, parameter6 });
                    }
                    catch (Exception exception)
                    {
                        // num starts at 0 on each call, so the retry budget decided by
                        // OnExceptionCall never carries over between calls.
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
