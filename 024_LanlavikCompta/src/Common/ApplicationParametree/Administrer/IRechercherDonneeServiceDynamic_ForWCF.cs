/*
 * Declares the WCF contract exposed as IRechercherDonneeService, with two reads keyed by a data
 * definition id. One returns a single DonneeDefinitionRecherchee; the other returns a list of
 * them.
 */
using Lanlavik.Data;
using System;
using System.ServiceModel;
using Lanlavik.Compta.Common.ApplicationParametree.Commun;
using Lanlavik.ServiceModel;
using System.Collections.Generic;
namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
	[ServiceContract(Name="IRechercherDonneeService")]
	[StandardFaults]
	public interface IRechercherDonneeServiceDynamic_ForWCF
	{
		/// <summary>
		/// Both operations take the same six parameters. These include the estPourAdministration
		/// and utiliserVersionTest flags that ObtenirClasseParametree also takes.
		/// </summary>
		[OperationContract] BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.Common.ApplicationParametree.Administrer.DonneeDefinitionRecherchee>> ObtenirListeDonneeDefinitionRechercheeUtilisantDonneeDefinitionId(Guid donneeDefinitionId, List<Guid> listePerimetreId, Guid perimetreVersionId, Guid? versionId, Boolean estPourAdministration, Boolean utiliserVersionTest);
		[OperationContract] BusinessResult<Lanlavik.Compta.Common.ApplicationParametree.Administrer.DonneeDefinitionRecherchee> ObtenirDonneeDefinitionRecherchee(Guid donneeDefinitionId, List<Guid> listePerimetreId, Guid perimetreVersionId, Guid? versionId, Boolean estPourAdministration, Boolean utiliserVersionTest);
	}
}
