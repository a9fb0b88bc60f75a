using System;
using System.ServiceModel;
using Lanlavik.Compta.Common.Entreprises;
using Lanlavik.Data;
using Lanlavik.ServiceModel;

namespace Lanlavik.Compta.Common
{
	/// <summary>
	/// Interface <see cref="IEntrepriseOneWayService"/>
	/// </summary>
	[ServiceContract]
	[StandardFaults]
	public partial interface IEntrepriseOneWayService : IServiceBase
	{
		/// <summary>
		/// Met à jour les partenaires dans les dictionnaires de tous les dossier qui référence
		/// </summary>
		/// <param name="idDossier">Identifiant du dossier en cours</param>
		[OperationContract(IsOneWay = true)]
		void MiseAJourPartenairesDansDictionnaires(Guid idDossier);

		/// <summary>
		/// Met à jour l'entreprise dans les dictionnaires de tous les dossiers qui référence
		/// </summary>
		/// <param name="idDossier">Identifiant du dossier en cours</param>
		[OperationContract(IsOneWay = true)]
		void MiseAJourEntrepriseDansDictionnaires(Guid idDossier);

		/// <summary>
		/// Met à jour les comptes bancaires dans les dictionnaires de tous les dossiers qui référence
		/// </summary>
		/// <param name="idDossier">Identifiant du dossier en cours</param>
		[OperationContract(IsOneWay = true)]
		void MiseAJourComptesBancairesDansDictionnaires(Guid idDossier);

		/// <summary>
		/// Met à jour les dictionnaires de tous les dossier d'une entreprise et ses locaux
		/// </summary>
		/// <param name="idDossier">identifiant du dossier en cours utilisateur</param>
		[OperationContract(IsOneWay = true)]
		void MettreAJourDictionnaires(Guid idDossier);
	}
}
