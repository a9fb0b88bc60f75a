/*
 * Declares a WCF service contract for reading collaborators, either one by Guid or by code, or as
 * lists with or without a filter; each operation takes an ExternalContextV1 and wraps its answer
 * in SimpleBusinessResultV2.
 */
using System;
using System.ServiceModel;
using System.Collections.Generic;
using Lanlavik.Data;
using Lanlavik.Progiciel.ServiceModel;
namespace Lanlavik.GI.External.GestionInterne.Tiers.Collaborateurs
{
	[ServiceContract(Name = "ICollaborateursServiceV1")]
	public interface ICollaborateursServiceV1Dynamic_ForWCF
	{
		#region Methodes du service

		[OperationContract()]
		SimpleBusinessResultV2<CollaborateurV1> LireCollaborateur(ExternalContextV1 context, Guid idCollaborateur);

		[OperationContract()]
		SimpleBusinessResultV2<List<CollaborateurV1>> LireListeCollaborateurs(ExternalContextV1 context);

		/// <summary>
		/// WCF requires operation names to be unique within a contract, so this overload of
		/// LireListeCollaborateurs is exposed as LireListeCollaborateursAvecCriteres.
		/// </summary>
		[OperationContract(Name = "LireListeCollaborateursAvecCriteres")]
		[Lanlavik.ServiceModel.AnonymousAccessAttribute("ICollaborateursServiceV1.LireListeCollaborateurs : Cas non maîtrisé", "E:\\agents\\AzServ23GI1_1\\_work\\14\\s\\Src\\DotNet\\Sources\\GI.ExternalContracts\\GestionInterne\\Tiers\\Collaborateurs\\ICollaborateursServiceV1.cs", "LireListeCollaborateurs")]
		SimpleBusinessResultV2<List<CollaborateurV1>> LireListeCollaborateurs(ExternalContextV1 context, CollaborateurFiltreV1 criteres);

		[OperationContract()]
		SimpleBusinessResultV2<CollaborateurV1> LireCollaborateurSelonCode(ExternalContextV1 context, string codeCollaborateur);
		#endregion
	}
}
