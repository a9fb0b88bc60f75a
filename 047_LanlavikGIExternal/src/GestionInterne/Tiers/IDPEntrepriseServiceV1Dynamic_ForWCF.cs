/*
 * Declares a WCF contract with one operation that reads a DPEntrepriseV1 for a company, given both
 * a collaborateurId and an entrepriseId.
 */
using Lanlavik.Data;
using Lanlavik.GI.External.GestionInterne.Tiers;
using Lanlavik.Progiciel.ServiceModel;
using System;
using System.ServiceModel;
namespace Lanlavik.GI.External.GestionInterne.Tiers
{
	[ServiceContract(Name="IDPEntrepriseServiceV1")]
	public interface IDPEntrepriseServiceV1Dynamic_ForWCF
	{
		[OperationContract]
		SimpleBusinessResultV2<DPEntrepriseV1> LireInformationsEntreprise(ExternalContextV1 context, Guid collaborateurId, Guid entrepriseId);
	}
}
