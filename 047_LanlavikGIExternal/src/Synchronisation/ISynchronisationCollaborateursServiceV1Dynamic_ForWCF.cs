/*
 * Declares the WCF contract for synchronizing collaborators as CollaborateurV2. Reads are paged
 * through PaginatedSimpleBusinessResultV2 keyed by Guid?, and saves take a single
 * CollaborateurEnregParamV1 object.
 */
using Lanlavik.Data;
using Lanlavik.GI.External.GestionInterne.Tiers.Collaborateurs;
using Lanlavik.GI.External.Synchronisation;
using Lanlavik.Progiciel.ServiceModel;
using System;
using System.Collections.Generic;
using System.ServiceModel;
namespace Lanlavik.GI.External.Synchronisation
{
	[ServiceContract(Name="ISynchronisationCollaborateursServiceV1")]
	public interface ISynchronisationCollaborateursServiceV1Dynamic_ForWCF
	{
		[OperationContract]
		PaginatedSimpleBusinessResultV2<Guid?, List<CollaborateurV2>> LireListeCollaborateursParBloc(ExternalContextV1 context, CollaborateurLectureParamV1 paramV1);

		[OperationContract]
		SimpleBusinessResultV2 EnregistrerListeCollaborateurs(ExternalContextV1 context, CollaborateurEnregParamV1 paramV1);
	}
}
