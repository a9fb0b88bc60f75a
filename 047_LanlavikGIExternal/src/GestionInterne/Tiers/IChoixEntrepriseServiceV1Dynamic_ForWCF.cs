/*
 * Declares the WCF contract for reading clients offered when choosing a company. It reads them as
 * a filtered list, block by block, or singly, and it also reads transferred clients and
 * collaborative folders for a user. Every operation takes ExternalContextV1 first.
 */
using Lanlavik.Data;
using Lanlavik.GI.External.GestionInterne.Tiers;
using Lanlavik.Progiciel.ServiceModel;
using System;
using System.Collections.Generic;
using System.ServiceModel;
namespace Lanlavik.GI.External.GestionInterne.Tiers
{
	[ServiceContract(Name="IChoixEntrepriseServiceV1")]
	public interface IChoixEntrepriseServiceV1Dynamic_ForWCF
	{
		[OperationContract]
		SimpleBusinessResultV2<List<ClientChoixEntrepriseV1>> LireClientsChoixEntreprise(ExternalContextV1 context, ClientChoixEntrepriseFiltreV1 criteres);

		/// <summary>
		/// idAPartirDe and the out idSuivant are nullable Guids, so null can be passed and
		/// returned. The out value travels back in the WCF reply with the result.
		/// </summary>
		[OperationContract]
		SimpleBusinessResultV2<List<ClientChoixEntrepriseV1>> LireClientsChoixEntrepriseParBloc(ExternalContextV1 context, ClientChoixEntrepriseFiltreV1 criteres, Guid? idAPartirDe, out Guid? idSuivant);

		/// <summary>
		/// The single-client read takes collaborateurEntree, dateEntree and idClient as separate
		/// arguments. IChoixEntrepriseServiceV2 replaces them with one criteria object.
		/// </summary>
		[OperationContract]
		SimpleBusinessResultV2<ClientChoixEntrepriseV1> LireClientChoixEntreprise(ExternalContextV1 context, Guid collaborateurEntree, DateTime dateEntree, Guid idClient);

		[OperationContract]
		SimpleBusinessResultV2<List<ClientChoixEntrepriseV1>> LireClientsTransferts(ExternalContextV1 context, ClientTransfertFiltreV1 criteres);

		[OperationContract]
		SimpleBusinessResultV2<List<ClientCollaboratifV1>> LireListeDossiersCollaboratifs(ExternalContextV1 context, Guid utilisateurId);

		[OperationContract]
		SimpleBusinessResultV2<ClientCollaboratifV1> LireDossierCollaboratif(ExternalContextV1 context, Guid utilisateurId, Guid entrepriseTiersId);
	}
}
