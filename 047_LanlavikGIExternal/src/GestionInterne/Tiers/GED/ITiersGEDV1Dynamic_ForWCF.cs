/*
 * Declares the WCF contract for two GED reads, one for a client folder and one for a user. Both
 * take, besides the target Guid, a collaborateurEntree Guid and a dateEntreeApplication DateTime.
 */
using Lanlavik.Data;
using Lanlavik.GI.External.GestionInterne.Tiers.GED;
using Lanlavik.Progiciel.ServiceModel;
using System;
using System.ServiceModel;
namespace Lanlavik.GI.External.GestionInterne.Tiers.GED
{
	[ServiceContract(Name="ITiersGEDV1")]
	public interface ITiersGEDV1Dynamic_ForWCF
	{
		[OperationContract]
		SimpleBusinessResultV2<DossierClientGEDV1> DonneDossierClientGED(ExternalContextV1 context, Guid idDossier, Guid collaborateurEntree, DateTime dateEntreeApplication);

		[OperationContract]
		SimpleBusinessResultV2<UtilisateurGEDV1> DonneUtilisateurGED(ExternalContextV1 context, Guid idCollaborateur, Guid collaborateurEntree, DateTime dateEntreeApplication);
	}
}
