/*
 * Proxy that sends EnregistrerListeParticipations through SingleChannelProxyBase.CallMethod as a
 * named request with three typed parameters, and casts the reply to the non-generic
 * SimpleBusinessResultV2. The request is bracketed by BeforeCall and AfterCall, with a loop that
 * retries for as long as OnExceptionCall allows.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using Lanlavik.ServiceModel;
using Lanlavik.ServiceModel.Runtime.Proxies;
using Lanlavik.Data;
using Lanlavik.Progiciel.ServiceModel;
using Lanlavik.GI.External.GestionInterne.Tiers.Interlocuteurs;
using Lanlavik.GI.External.GestionInterne.Tiers.Interlocuteurs.Participations;

namespace Lanlavik.GI.External.GestionInterne.Tiers.Interlocuteurs.Participations {
public class IParticipationsServiceV1_Proxy: SingleChannelProxyBase, IParticipationsServiceV1 {
public IParticipationsServiceV1_Proxy(Lanlavik.ServiceModel.SingleChannelCaller caller, Lanlavik.ServiceModel.ServiceProvider serviceProvider, Lanlavik.ServiceModel.ClientContextBase clientContext) 
        : base(caller, serviceProvider, clientContext) {
}
/// <summary>
/// Forwards context, idClient and the list of InterlocuteurV1 in this order and returns the cast
/// reply.
/// </summary>
public virtual Lanlavik.Data.SimpleBusinessResultV2 EnregistrerListeParticipations(Lanlavik.Progiciel.ServiceModel.ExternalContextV1 context, System.Guid idClient, System.Collections.Generic.List<InterlocuteurV1> interlocuteurs)
        {
            this.BeforeCall("EnregistrerListeParticipations");
            try {
            int attempt = 0;
            while (true) {
            try {
            Lanlavik.ServiceModel.SingleChannelCallParameter param_contextField = new Lanlavik.ServiceModel.SingleChannelCallParameter(context, typeof(Lanlavik.Progiciel.ServiceModel.ExternalContextV1), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
            Lanlavik.ServiceModel.SingleChannelCallParameter param_idClientField = new Lanlavik.ServiceModel.SingleChannelCallParameter(idClient, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
            // The list is wrapped with its declared type List<InterlocuteurV1>. This method does
            // not check it for null or emptiness before sending.
            Lanlavik.ServiceModel.SingleChannelCallParameter param_interlocuteursField = new Lanlavik.ServiceModel.SingleChannelCallParameter(interlocuteurs, typeof(System.Collections.Generic.List<InterlocuteurV1>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
            // Only the method name and this array identify the call, so their order must match the
            // IParticipationsServiceV1 signature.
            return ((Lanlavik.Data.SimpleBusinessResultV2)(this.CallMethod(typeof(IParticipationsServiceV1), "EnregistrerListeParticipations", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                        param_contextField,
                        param_idClientField,
                        param_interlocuteursField})));
}
catch (Exception e) {
// If OnExceptionCall returns false, the exception is rethrown unchanged. Otherwise attempt is
// incremented and the whole request is rebuilt and sent again.
if (!this.OnExceptionCall(e, attempt)) {
throw ;
}
attempt++;
}
}
}
 finally {
// Runs once per call, either after success or after the final rethrow.
this.AfterCall("EnregistrerListeParticipations");
}
 }
}
}
