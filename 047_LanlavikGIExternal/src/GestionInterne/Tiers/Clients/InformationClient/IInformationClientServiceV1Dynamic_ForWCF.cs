/*
 * Declares a WCF contract with one operation that takes an InformationClientV1 and an
 * ExternalContextV1, and returns only a non-generic SimpleBusinessResultV2.
 */
using Lanlavik.Data;
using Lanlavik.GI.External.GestionInterne.Tiers.Clients.InformationClient;
using Lanlavik.Progiciel.ServiceModel;
using System.ServiceModel;
namespace Lanlavik.GI.External.GestionInterne.Tiers.Clients.InformationClient
{
	[ServiceContract(Name="IInformationClientServiceV1")]
	public interface IInformationClientServiceV1Dynamic_ForWCF
	{
		[OperationContract]
		SimpleBusinessResultV2 MettreAJourInformationsClient(ExternalContextV1 context, InformationClientV1 informationClient);
	}
}
