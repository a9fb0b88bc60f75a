/*
 * Declares a WCF contract with one operation that reads an OutilsCollaboratifsClientV1 for the
 * client Guid, given an ExternalContextV1.
 */
using Lanlavik.Data;
using Lanlavik.GI.External.GestionInterne.Tiers.Clients;
using Lanlavik.Progiciel.ServiceModel;
using System;
using System.ServiceModel;
namespace Lanlavik.GI.External.GestionInterne.Tiers.Clients
{
	[ServiceContract(Name="IOutilsCollaboratifsClientServiceV1")]
	public interface IOutilsCollaboratifsClientServiceV1Dynamic_ForWCF
	{
		[OperationContract]
		SimpleBusinessResultV2<OutilsCollaboratifsClientV1> LireParametrageClient(ExternalContextV1 context, Guid idClient);
	}
}
