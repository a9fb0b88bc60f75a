/*
 * Declares the WCF contract for synchronizing clients as ClientV2. It offers a paged list read, a
 * single read that shares the same ClientLectureParamV1 type, and a bulk save driven by
 * ClientEnregParamV1.
 */
using Lanlavik.Data;
using Lanlavik.GI.External.GestionInterne.Tiers.Clients;
using Lanlavik.GI.External.Synchronisation;
using Lanlavik.Progiciel.ServiceModel;
using System;
using System.Collections.Generic;
using System.ServiceModel;
namespace Lanlavik.GI.External.Synchronisation
{
	[ServiceContract(Name="ISynchronisationClientsServiceV1")]
	public interface ISynchronisationClientsServiceV1Dynamic_ForWCF
	{
		/// <summary>
		/// The paginated result is keyed by Guid?, so the paging position is a nullable Guid
		/// carried in the result rather than an out parameter.
		/// </summary>
		[OperationContract]
		PaginatedSimpleBusinessResultV2<Guid?, List<ClientV2>> LireListeClientParPage(ExternalContextV1 context, ClientLectureParamV1 param);

		[OperationContract]
		SimpleBusinessResultV2<ClientV2> LireClient(ExternalContextV1 context, ClientLectureParamV1 param);

		[OperationContract]
		SimpleBusinessResultV2 EnregistreListeClient(ExternalContextV1 context, ClientEnregParamV1 param);
	}
}
