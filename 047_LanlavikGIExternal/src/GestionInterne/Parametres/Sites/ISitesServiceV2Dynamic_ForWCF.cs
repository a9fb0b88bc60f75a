/*
 * Declares the WCF contract for sites as SiteV2. It has a read that returns the list and a save
 * that takes a whole list, each receiving ExternalContextV1 first.
 */
using Lanlavik.Data;
using Lanlavik.GI.External.GestionInterne.Parametres.Sites;
using Lanlavik.Progiciel.ServiceModel;
using System.Collections.Generic;
using System.ServiceModel;
namespace Lanlavik.GI.External.GestionInterne.Parametres.Sites
{
	[ServiceContract(Name="ISitesServiceV2")]
	public interface ISitesServiceV2Dynamic_ForWCF
	{
		[OperationContract]
		SimpleBusinessResultV2<List<SiteV2>> LireListeSites(ExternalContextV1 context);

		[OperationContract]
		SimpleBusinessResultV2 EnregistreListeSites(ExternalContextV1 contexte, List<SiteV2> listeSiteV2);
	}
}
