/*
 * Declares the WCF contract for one operation, which takes an ExternalContextV1 and returns a list
 * of SiteV1 inside a SimpleBusinessResultV2.
 */
using Lanlavik.Data;
using Lanlavik.GI.External.GestionInterne.Parametres.Sites;
using Lanlavik.Progiciel.ServiceModel;
using System.Collections.Generic;
using System.ServiceModel;
namespace Lanlavik.GI.External.GestionInterne.Parametres.Sites
{
	[ServiceContract(Name="ISitesServiceV1")]
	public interface ISitesServiceV1Dynamic_ForWCF
	{
		[OperationContract]
		SimpleBusinessResultV2<List<SiteV1>> LireListeSites(ExternalContextV1 context);
	}
}
