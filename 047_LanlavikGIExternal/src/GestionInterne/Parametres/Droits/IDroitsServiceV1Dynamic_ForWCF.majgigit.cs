/*
 * Declares a WCF service contract for reading a collaborator's feature lists, the active modules,
 * the rights and the billing-base status, and for saving rights; every operation takes an
 * ExternalContextV1 and wraps its outcome in SimpleBusinessResultV2.
 */
using System.ServiceModel;
using System.Collections.Generic;
using Lanlavik.Data;
using Lanlavik.Progiciel.ServiceModel;

namespace Lanlavik.GI.External.GestionInterne.Parametres.Droits
{
	/// <summary>
	/// The Name setting publishes the contract as IDroitsServiceV1, so clients see that name rather
	/// than the interface name.
	/// </summary>
	[ServiceContract(Name = "IDroitsServiceV1")]
	public interface IDroitsServiceV1Dynamic_ForWCF
	{ 
		#region Methodes du service

		[OperationContract()]
		SimpleBusinessResultV2<List<FonctionnaliteV1>> LireListeFonctionnalitesCollaborateurPourCompta(ExternalContextV1 context, string codeCollaborateur);

		[OperationContract()]
		SimpleBusinessResultV2<List<FonctionnaliteV1>> LireListeFonctionnalitesCollaborateurPourGI(ExternalContextV1 context, string codeCollaborateur);

		[OperationContract()]
		SimpleBusinessResultV2<bool> EstBaseFacturation(ExternalContextV1 context);

		[OperationContract()]
		SimpleBusinessResultV2<List<string>> LireListeModulesActifs(ExternalContextV1 context);

		[OperationContract()]
		SimpleBusinessResultV2<List<DroitV1>> LireListeDroits(ExternalContextV1 context);

		[OperationContract()]
		SimpleBusinessResultV2 EnregistreListeDroits(ExternalContextV1 context, List<DroitV1> listeDroits);

		#endregion

	}

}
