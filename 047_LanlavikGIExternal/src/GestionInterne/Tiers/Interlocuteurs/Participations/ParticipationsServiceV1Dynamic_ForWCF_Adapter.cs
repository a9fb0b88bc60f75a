/*
 * Adapter that exposes IParticipationsServiceV1 on top of a ServiceProxyBase over
 * IParticipationsServiceV1Dynamic_ForWCF. Its one method forwards context, idClient and
 * interlocuteurs unchanged to InnerInterface inside the BeforeCall, retry and AfterCall sequence.
 * The constructor passes the endpoint configuration name, the configuration file, the client
 * context and the service provider to the base class.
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
public class ParticipationsServiceV1Dynamic_ForWCF_Adapter: ServiceProxyBase<IParticipationsServiceV1Dynamic_ForWCF>, IParticipationsServiceV1 {
public ParticipationsServiceV1Dynamic_ForWCF_Adapter(System.String endpointConfigurationName, System.String wcfFileConfig, Lanlavik.ServiceModel.ClientContextBase context, Lanlavik.ServiceModel.ServiceProvider serviceProvider) 
        : base(endpointConfigurationName, wcfFileConfig, context, serviceProvider) {
}
public virtual Lanlavik.Data.SimpleBusinessResultV2 EnregistrerListeParticipations(Lanlavik.Progiciel.ServiceModel.ExternalContextV1 context, System.Guid idClient, System.Collections.Generic.List<InterlocuteurV1> interlocuteurs)
        {
            this.BeforeCall("EnregistrerListeParticipations");
            try {
            int attempt = 0;
            while (true) {
            try {
            // Each attempt passes the same list instance; the adapter adds no checks of its own.
            return this.InnerInterface.EnregistrerListeParticipations(context, idClient, interlocuteurs);
}
catch (Exception e) {
// Retries continue only while OnExceptionCall returns true; the first failure reports attempt 0.
if (!this.OnExceptionCall(e, attempt)) {
throw ;
}
attempt++;
}
}
}
 finally {
// Runs once per call, whether the call returned or rethrew.
this.AfterCall("EnregistrerListeParticipations");
}
 }}
}
