/*
 * Declares the WCF contract for client operations. These cover deleting a client, reading one
 * client or its default company, reading address books and client lists block by block, and a
 * certificate-number computation. Every operation takes ExternalContextV1 as its first argument.
 */
using Lanlavik.Data;
using Lanlavik.GI.External.GestionInterne.Tiers.Clients;
using Lanlavik.Progiciel.ServiceModel;
using System;
using System.Collections.Generic;
using System.ServiceModel;
namespace Lanlavik.GI.External.GestionInterne.Tiers.Clients
{
	/// <summary>
	/// Name fixes the contract name that WCF exposes as IClientsServiceV1, whatever the C#
	/// interface is called, so renaming the interface leaves the exposed contract unchanged.
	/// </summary>
	[ServiceContract(Name="IClientsServiceV1")]
	public interface IClientsServiceV1Dynamic_ForWCF
	{
		[OperationContract]
		SimpleBusinessResultV2 SupprimerClient(ExternalContextV1 context, Guid idClient);

		[OperationContract]
		SimpleBusinessResultV2<string> LireCodeDossierInitialisationPourCategorieRevenu(ExternalContextV1 context, string codeCategorieRevenu);

		[OperationContract]
		SimpleBusinessResultV2<List<TiersCarnetAdressesV1>> LireCarnetAdresses(ExternalContextV1 context, CriteresListeCarnetAdressesV1 criteres);

		/// <summary>
		/// The out Guid is sent back in the WCF reply next to the result. Here both Guids are
		/// non-nullable, unlike in LireListeClientsParBloc, so a caller cannot pass or receive an
		/// absent value.
		/// </summary>
		[OperationContract]
		SimpleBusinessResultV2<List<TiersCarnetAdressesV1>> LireCarnetAdressesParBloc(ExternalContextV1 context, CriteresListeCarnetAdressesV1 criteres, Guid idAPartirDe, out Guid idSuivant);

		[OperationContract]
		SimpleBusinessResultV2<List<ClientV1>> LireListeClientsParBloc(ExternalContextV1 context, Guid? idAPartirDe, out Guid? idSuivant);

		[OperationContract]
		SimpleBusinessResultV2<SocieteV1> LireSocieteParDefautPourClient(ExternalContextV1 context, Guid idClient);

		[OperationContract]
		SimpleBusinessResultV2 CalculNumeroAttestation(ExternalContextV1 context, Guid idClient, DateTime dateFinExercice);

		[OperationContract]
		SimpleBusinessResultV2<ClientV3> LireClient(ExternalContextV1 context, Guid clientId);

		/// <summary>
		/// Unlike the other operations in this contract, the result type is BusinessResult rather
		/// than SimpleBusinessResultV2, so callers unwrap a different type.
		/// </summary>
		[OperationContract]
		BusinessResult<List<ClientRapportTraitementV1>> LireListeClientsRapportTraitement(ExternalContextV1 context, IList<string> listeClients);
	}
}
