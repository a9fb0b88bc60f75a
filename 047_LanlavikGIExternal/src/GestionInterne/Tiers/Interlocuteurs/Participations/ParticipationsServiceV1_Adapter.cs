/*
 * Mirror of ParticipationsServiceV1Dynamic_ForWCF_Adapter. It derives from
 * StandardServiceStubBase<IParticipationsServiceV1>, implements
 * IParticipationsServiceV1Dynamic_ForWCF, and forwards EnregistrerListeParticipations unchanged to
 * InnerInterface. The call is wrapped in BeforeCall, a retry loop ruled by OnExceptionCall, and
 * AfterCall.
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
public class ParticipationsServiceV1_Adapter: StandardServiceStubBase<IParticipationsServiceV1>, IParticipationsServiceV1Dynamic_ForWCF {
public virtual Lanlavik.Data.SimpleBusinessResultV2 EnregistrerListeParticipations(Lanlavik.Progiciel.ServiceModel.ExternalContextV1 context, System.Guid idClient, System.Collections.Generic.List<InterlocuteurV1> interlocuteurs)
        {
            this.BeforeCall("EnregistrerListeParticipations");
            try {
            int attempt = 0;
            while (true) {
            try {
            // A retry sends the whole list again, and nothing undoes the effects of a failed
            // attempt.
            return this.InnerInterface.EnregistrerListeParticipations(context, idClient, interlocuteurs);
}
catch (Exception e) {
// A false answer rethrows with the original stack trace.
if (!this.OnExceptionCall(e, attempt)) {
throw ;
}
attempt++;
}
}
}
 finally {
this.AfterCall("EnregistrerListeParticipations");
}
 }
}
}
