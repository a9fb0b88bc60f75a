using System;
using System.Collections.Generic;
using System.ServiceModel;

using Lanlavik.Data;
using Lanlavik.ServiceModel;

using Lanlavik.Compta.ComptaGenerale.Editions.DAS2;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Intervalles;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes;

namespace Lanlavik.Compta.ComptaGenerale.Editions.DAS2
{
	/// <summary>
	/// Interface proxy des services métier lié aux BeneficiaireDAS2
	/// </summary>
	/// <remarks>Le namespace n'est volontairement pas aligné sur le nom du fichier ou de la classe pour
	/// faciliter le développement des web reference</remarks>
	[ServiceContract(Name = "IBeneficiaireDAS2Service")]
	[StandardFaults()]
	public interface IBeneficiaireDAS2ServiceDynamic_ForWCF
	{
		/// <summary>
		/// Charger un bénéficiaire de la DAS2
		/// </summary>
		/// <param name="dossierId">l'id du dossier</param>
		/// <param name="anneeDeclarationDAS2">l'année de déclaration DAS2</param>
		/// <param name="compteId">l'id du compte du bénéfiaire</param>
		/// <param name="sontHonorairesCharges">indique si les honoraires sont chargés</param>
		/// <returns>un résultat métier contenant le bénéficiaire de la DAS2</returns>
		[OperationContract]
		BusinessResult<BeneficiaireDAS2> ChargerBeneficiaireDAS2(Guid dossierId, int anneeDeclarationDAS2, Guid compteId, bool sontHonorairesCharges);

		/// <summary>
		/// Supprimer un beneficiaire DAS option fiche déclarant
		/// </summary>
		/// <param name="dossierId">l'id du dossier de base</param>
		/// <param name="anneeDeclarationDAS2">l'année de déclaration</param>
		/// <param name="compteId">l'id du compte du bénéficiaire</param>
		/// <returns>un résultat métier</returns>
		[OperationContract]
		BusinessResult SupprimerBeneficiaireDAS2(Guid dossierId, int anneeDeclarationDAS2, Guid compteId);

		/// <summary>
		/// Supprimer une liste de beneficiaire DAS option fiche déclarant
		/// </summary>
		/// <param name="dossierId">l'id du dossier de base</param>
		/// <param name="anneeDeclarationDAS2">l'année de déclaration</param>
		/// <param name="listeCompteId">la liste des ids des comptes des bénéficiaires</param>
		/// <returns>un résultat métier</returns>
		[OperationContract]
		BusinessResult SupprimerListeBeneficiaireDAS2(Guid dossierId, int anneeDeclarationDAS2, List<Guid> listeCompteId);

		/// <summary>
		/// Enregistrer les informations d'un bénéficiaire DAS2
		/// </summary>
		/// <param name="beneficiaireDAS2">le bénéficiaire à enregistrer</param>
		/// <returns>le résultat métier</returns>
		[OperationContract]
		BusinessResult EnregistrerBeneficiaireDAS2(BeneficiaireDAS2 beneficiaireDAS2);

		/// <summary>
		/// Creer un bénéficiaire DAS2
		/// </summary>
		/// <param name="beneficiaire">le bénéficiaire</param>
		/// <returns>un résultat métier</returns>
		[OperationContract]
		BusinessResult CreerBeneficiaireDAS2(BeneficiaireDAS2 beneficiaire);

		/// <summary>
		/// Creer une liste de bénéficiaire DAS2
		/// </summary>
		/// <param name="listeBeneficiaire">la liste de bénéficiaires</param>
		/// <returns>un résultat métier</returns>
		[OperationContract]
		BusinessResult CreerListeBeneficiaireDAS2(List<BeneficiaireDAS2> listeBeneficiaire);

		/// <summary>
		/// Initialiser un bénéficiaire DAS2 depuis le dossier engagement
		/// </summary>
		/// <param name="dossierId">l'id du dossier de base</param>
		/// <param name="anneeDeclarationDAS2">l'année de déclaration</param>
		/// <param name="compteId">l'id du compte bénéficiaire</param>
		/// <returns>un résultat métier</returns>
		[OperationContract]
		BusinessResult<BeneficiaireDAS2> InitialiserBeneficiaireDAS2DossierEngagement(Guid dossierId, int anneeDeclarationDAS2, Guid compteId);

		/// <summary>
		/// Charger la liste des comptes beneficiaire a partir de la synthese
		/// </summary>
		/// <param name="dossierId">l'id du dossier de base</param>
		/// <param name="intervalleCompte">l'intervalle de compte</param>
		/// <param name="exerciceId">l'id de l'exercice</param>
		/// <returns>la liste des comptes beneficiaires</returns>
		[OperationContract]
		BusinessResult<List<Compte>> ChargerListeCompteBeneficiaire(Guid dossierId, IntervalleCompte intervalleCompte, Guid? exerciceId);

		/// <summary>
		/// Charger les bénéficiaires de la DAS2
		/// </summary>
		/// <param name="dossierId">l'id du dossier</param>
		/// <param name="anneeDeclarationDAS2">l'année de déclaration DAS</param>
		/// <param name="sontHonorairesCharges">indique si les honoraires sont chargés</param>
		/// <returns>une liste de bénéficiaire DAS2</returns>
		[OperationContract]
		BusinessResult<List<BeneficiaireDAS2>> ChargerListeBeneficiaireDAS2(Guid dossierId, int anneeDeclarationDAS2, bool sontHonorairesCharges);
	}
}
