/*
 * Declares the second WCF contract for company data. Its single read takes a ContenuDPEntrepriseV1
 * instead of a collaborator Guid, and it adds a batch read that maps a list of company Guids to
 * InformationEntrepriseV1 items.
 */
using Lanlavik.Data;
using Lanlavik.GI.External.GestionInterne.Tiers;
using Lanlavik.Progiciel.ServiceModel;
using System;
using System.Collections.Generic;
using System.ServiceModel;
namespace Lanlavik.GI.External.GestionInterne.Tiers
{
	[ServiceContract(Name="IDPEntrepriseServiceV2")]
	public interface IDPEntrepriseServiceV2Dynamic_ForWCF
	{
		[OperationContract]
		SimpleBusinessResultV2<DPEntrepriseV1> LireInformationsEntreprise(ExternalContextV1 context, Guid entrepriseId, ContenuDPEntrepriseV1 contenu);

		/// <summary>
		/// One call covers many companies, sparing a round trip per company.
		/// </summary>
		[OperationContract]
		SimpleBusinessResultV2<IList<InformationEntrepriseV1>> LireListeInformationsEntreprise(ExternalContextV1 context, IList<Guid> listeEntrepriseId);
	}
}
