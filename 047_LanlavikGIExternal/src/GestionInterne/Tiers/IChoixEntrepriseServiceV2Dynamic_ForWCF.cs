/*
 * Declares the second WCF contract for company choice. It keeps most operations of
 * IChoixEntrepriseServiceV1 with the same signatures. It changes the single-client read to take a
 * CriteresLireClientChoixEntrepriseV2 and adds a list read filtered by
 * ClientChoixEntrepriseFiltreV2. It also adds two reads about collaborative users. The distinct
 * contract Name lets both versions be exposed side by side.
 */
using Lanlavik.Data;
using Lanlavik.GI.External.GestionInterne.Tiers;
using Lanlavik.Progiciel.ServiceModel;
using System;
using System.Collections.Generic;
using System.ServiceModel;
namespace Lanlavik.GI.External.GestionInterne.Tiers
{
	[ServiceContract(Name="IChoixEntrepriseServiceV2")]
	public interface IChoixEntrepriseServiceV2Dynamic_ForWCF
	{
		/// <summary>
		/// Same return type as LireClientsChoixEntreprise, but the filter is
		/// ClientChoixEntrepriseFiltreV2 instead of FiltreV1.
		/// </summary>
		[OperationContract]
		SimpleBusinessResultV2<List<ClientChoixEntrepriseV1>> LireListeClientChoixEntreprise(ExternalContextV1 context, ClientChoixEntrepriseFiltreV2 criteres);

		[OperationContract]
		SimpleBusinessResultV2<List<ClientChoixEntrepriseV1>> LireClientsChoixEntreprise(ExternalContextV1 context, ClientChoixEntrepriseFiltreV1 criteres);

		[OperationContract]
		SimpleBusinessResultV2<List<ClientChoixEntrepriseV1>> LireClientsChoixEntrepriseParBloc(ExternalContextV1 context, ClientChoixEntrepriseFiltreV1 criteres, Guid? idAPartirDe, out Guid? idSuivant);

		/// <summary>
		/// All lookup arguments are gathered in one criteria object. Fields can then be added to
		/// that type without changing this operation's signature.
		/// </summary>
		[OperationContract]
		SimpleBusinessResultV2<ClientChoixEntrepriseV1> LireClientChoixEntreprise(ExternalContextV1 context, CriteresLireClientChoixEntrepriseV2 criteres);

		[OperationContract]
		SimpleBusinessResultV2<List<ClientChoixEntrepriseV1>> LireClientsTransferts(ExternalContextV1 context, ClientTransfertFiltreV1 criteres);

		[OperationContract]
		SimpleBusinessResultV2<List<ClientCollaboratifV1>> LireListeDossiersCollaboratifs(ExternalContextV1 context, Guid utilisateurId);

		[OperationContract]
		SimpleBusinessResultV2<ClientCollaboratifV1> LireDossierCollaboratif(ExternalContextV1 context, Guid utilisateurId, Guid entrepriseTiersId);

		[OperationContract]
		SimpleBusinessResultV2<List<UtilisateurComptaCollaboratifV1>> LireListeUtilisateursCollaboratifsPourDossier(ExternalContextV1 context, Guid entrepriseTiersId);

		/// <summary>
		/// Returns only a bool for the given user Guid, wrapped in the result.
		/// </summary>
		[OperationContract]
		SimpleBusinessResultV2<bool> EstUtilisateurGedCollaboratif(ExternalContextV1 context, Guid utilisateurId);
	}
}
