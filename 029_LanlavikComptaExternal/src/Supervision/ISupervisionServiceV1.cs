using System;
using System.Collections.Generic;
using System.ServiceModel;
using Lanlavik.Compta.External.Common;
using Lanlavik.Data;
using Lanlavik.ServiceModel;

namespace Lanlavik.Compta.External.Supervision {
	/// <summary>
	/// Contrat du service de supervision de la ComptaGénérale.
	/// </summary>
	[ServiceContract]
	[StandardFaults]
	public interface ISupervisionServiceV1 : IServiceBase {

		/// <summary>
		/// Obtient le nom de l'application
		/// </summary>
		[OperationContract]
		SimpleBusinessResultV2<string> ObtenirNomApplication();

		/// <summary>
		/// Obtient les informations d'un domaine (-1 : le premier domaine de l'application).
		/// </summary>
		[OperationContract]
		SimpleBusinessResultV2<InfosDomaineV1> ObtenirInfosDomaine(int domaineId);

		/// <summary>
		/// Obtient la version des méthodes de services COXXX
		/// </summary>
		[OperationContract]
		SimpleBusinessResultV2<Version> ObtenirVersionServicesCO();

		/// <summary>
		/// Vérifie si la base passée en paramètre existe sur tous les hôtes.
		/// </summary>
		[OperationContract]
		SimpleBusinessResultV2<List<InfosBDD>> VerifierBDD(string nomBDD);

		/// <summary>
		/// Obtient les hébergeurs de services enregistrés dans l'annuaire pour une application.
		/// </summary>
		[OperationContract]
		SimpleBusinessResultV2<List<InfosHebergeurServiceApplicationV1>> ObtenirHebergeursServiceAD(string nomApplication);

		/// <summary>
		/// Vérifie si le cache domaine est valide (même liste des bases entre la master et le cache domaine)
		/// </summary>
		[OperationContract]
		SimpleBusinessResultV2<List<InfosCacheDomaine>> VerifierCacheDomaine();
	}
}
