/*
 * Declares a WCF contract with one operation that saves participations for a client. It sends the
 * client Guid and the whole list of InterlocuteurV1 in a single message.
 */
using Lanlavik.Data;
using Lanlavik.GI.External.GestionInterne.Tiers.Interlocuteurs;
using Lanlavik.GI.External.GestionInterne.Tiers.Interlocuteurs.Participations;
using Lanlavik.Progiciel.ServiceModel;
using System;
using System.Collections.Generic;
using System.ServiceModel;
namespace Lanlavik.GI.External.GestionInterne.Tiers.Interlocuteurs.Participations
{
	[ServiceContract(Name="IParticipationsServiceV1")]
	public interface IParticipationsServiceV1Dynamic_ForWCF
	{
		[OperationContract]
		SimpleBusinessResultV2 EnregistrerListeParticipations(ExternalContextV1 context, Guid idClient, List<InterlocuteurV1> interlocuteurs);
	}
}
