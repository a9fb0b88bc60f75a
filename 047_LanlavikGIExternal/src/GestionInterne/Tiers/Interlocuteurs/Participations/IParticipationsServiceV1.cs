/*
 * A WCF contract that saves the participations of a client's interlocutors in one call.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using Lanlavik.Data;
using Lanlavik.GI.External.GestionInterne.Tiers.Interlocuteurs;
using Lanlavik.Progiciel.ServiceModel;
using Lanlavik.ServiceModel;
using Lanlavik.ServiceModel.Runtime.Proxies;

namespace Lanlavik.GI.External.GestionInterne.Tiers.Interlocuteurs.Participations
{
    /// <summary>
    /// Contrat du service ParticipationsServiceV1.
    /// </summary>
    [ServiceContract]
    [StandardFaults]
    public interface IParticipationsServiceV1 : IServiceBase
    {
        /// <summary>
        /// Sends the whole InterlocutorV1 list for the client given by idClient; the non-generic
        /// result carries no data back.
        /// </summary>
        [OperationContract]
        Lanlavik.Data.SimpleBusinessResultV2 EnregistrerListeParticipations(Lanlavik.Progiciel.ServiceModel.ExternalContextV1 context, System.Guid idClient, System.Collections.Generic.List<InterlocuteurV1> interlocuteurs);
    }
}
