/*
 * Declares a WCF contract with one operation that answers, as a bool inside the result, whether
 * the given user Guid is an application administrator.
 */
using Lanlavik.Data;
using Lanlavik.GI.External.GestionInterne.Tiers.Utilisateurs;
using Lanlavik.Progiciel.ServiceModel;
using System;
using System.ServiceModel;
namespace Lanlavik.GI.External.GestionInterne.Tiers.Utilisateurs
{
	[ServiceContract(Name="IUtilisateursServiceV1")]
	public interface IUtilisateursServiceV1Dynamic_ForWCF
	{
		[OperationContract]
		SimpleBusinessResultV2<bool> UtilisateurEstAdministrateurAppli(ExternalContextV1 context, Guid idUtilisateur);
	}
}
