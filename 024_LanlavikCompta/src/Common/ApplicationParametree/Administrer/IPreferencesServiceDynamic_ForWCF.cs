/*
 * Publishes the WCF contract named IPreferencesService. It reads the last FiltreDonneeDefinition
 * and saves one, each keyed by a screen id and a user id sent as strings.
 */
using Lanlavik.Data;
using System;
using System.ServiceModel;
using Lanlavik.Compta.Common.ApplicationParametree.Commun;
using Lanlavik.ServiceModel;
namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
	[ServiceContract(Name="IPreferencesService")]
	[StandardFaults]
	public interface IPreferencesServiceDynamic_ForWCF
	{
		[OperationContract] BusinessResult<Lanlavik.Compta.Common.ApplicationParametree.Administrer.FiltreDonneeDefinition> ObtenirDernierFiltre(System.String ecranId, System.String utilisateurId);
		[OperationContract] BusinessResult EnregistrerFiltre(System.String ecranId, System.String utilisateurId, Lanlavik.Compta.Common.ApplicationParametree.Administrer.FiltreDonneeDefinition filtre);
	}
}
