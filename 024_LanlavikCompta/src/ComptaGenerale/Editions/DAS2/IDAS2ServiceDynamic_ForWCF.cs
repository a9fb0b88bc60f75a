using System;
using System.Collections.Generic;
using System.ServiceModel;

using Lanlavik.Data;
using Lanlavik.ServiceModel;
using Lanlavik.CFGIP.General.Parametres.Tiers;

using Lanlavik.Compta.ComptaGenerale.Editions.DAS2;

namespace Lanlavik.Compta.ComptaGenerale.Editions.DAS2
{
	/// <summary>
	/// Interface proxy des services métiers lié aux DAS2
	/// </summary>
	/// <remarks>Le namespace n'est volontairement pas aligné sur le nom du fichier ou de la classe pour
	/// faciliter le développement des web reference</remarks>
	[ServiceContract(Name = "IDAS2Service")]
	[StandardFaults()]
	public interface IDAS2ServiceDynamic_ForWCF
	{
		/// <summary>
		/// Charger la DAS2
		/// </summary>
		/// <param name="dossierId">l'id du dossier</param>
		/// <param name="anneeDeclarationDAS2">l'année de la DAS</param>
		/// <param name="sontBeneficiairesCharges">indique si les beneficiaires sont chargés</param>
		/// <returns>un objet déclaration contenant la deca</returns>
		[OperationContract]
		BusinessResult<DeclarationDAS2> ChargerDeclarationDAS2(Guid dossierId, int anneeDeclarationDAS2, bool sontBeneficiairesCharges);

		/// <summary>
		/// Charger les declarations 
		/// </summary>
		/// <param name="dossierId">l'id du dossier</param>
		/// <param name="sontBeneficiairesCharges">indique si les beneficiaires sont chargés</param>
		/// <returns>la liste des déclarations</returns>
		[OperationContract]
		BusinessResult<List<DeclarationDAS2>> ChargerListeDeclarationDAS2(Guid dossierId, bool sontBeneficiairesCharges);

		/// <summary>
		/// Créer la déclaration
		/// </summary>
		/// <param name="dossierId">l'id du dossier</param>
		/// <param name="anneeDeclarationDAS2">l'année de la DAS</param>
		/// <returns>un Résultat métier</returns>
		[OperationContract]
		BusinessResult<DeclarationDAS2> CreerDeclarationDAS2(Guid dossierId, int anneeDeclarationDAS2);

		/// <summary>
		/// Recalculer les montants d'une déclaration
		/// </summary>
		/// <param name="dossierId">l'id du dossier de base</param>
		/// <param name="anneeDeclarationDAS2">l'annee de la DAS2</param>
		/// <returns>un résultat métier</returns>
		[OperationContract]
		BusinessResult RecalculerDeclarationDAS2(Guid dossierId, int anneeDeclarationDAS2);

		/// <summary>
		/// Recalculer les montants d'un bénéficiaire
		/// </summary>
		/// <param name="dossierId">l'id du dossier de base</param>
		/// <param name="anneeDeclarationDAS2">l'annee de la DAS2</param>
		/// <param name="compteId">l'id du compte du bénéficiaire</param>
		/// <param name="modeCompta">mode de tenue comptabilite</param>
		/// <returns>un résultat métier</returns>
		[OperationContract]
		BusinessResult RecalculerBeneficiaireDAS2(Guid dossierId, int anneeDeclarationDAS2, Guid compteId, ModeTenueComptabilite modeCompta);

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
		/// Enregistre les informations d'un beneficiaires
		/// </summary>
		/// <param name="beneficiaireDAS2">le bénéficiaire à enregistrer</param>
		/// <returns>un résultat métier</returns>
		[OperationContract]
		BusinessResult EnregistrerBeneficiaireDAS2(BeneficiaireDAS2 beneficiaireDAS2);

		/// <summary>
		/// Initialiser et créer un beneficiaire depuis la synthese
		/// </summary>
		/// <param name="dossierId">l'id du dossier de base</param>
		/// <param name="anneeDeclarationDAS2">l'année de déclaration</param>
		/// <param name="compteId">l'id du compte bénéficiaire</param>
		/// <param name="modeCompta">mode de tenue comptabilite</param>
		/// <returns>un résultat métier</returns>
		[OperationContract]
		BusinessResult InitialiserEtCreerBeneficiaireDAS2(Guid dossierId, int anneeDeclarationDAS2, Guid compteId, ModeTenueComptabilite modeCompta);

		/// <summary>
		/// Obtenir le mode de tenue comptabilte
		/// </summary>
		/// <param name="dossierId">l'id du dossier</param>
		/// <returns>un résultat métier</returns>
		[OperationContract]
		BusinessResult<ModeTenueComptabilite?> ObtenirModeTenueComptabilite(Guid dossierId);

		/// <summary>
		/// Charger un bénéficiaire de la DAS2
		/// </summary>
		/// <param name="dossierId">l'id du dossier</param>
		/// <param name="anneeDeclarationDAS2">l'année de déclaration DAS2</param>
		/// <param name="compteId">l'id du compte du bénéfiaire</param>
		/// <param name="sontHonorairesCharges">indique si les honoraires sont chargés</param>
		/// <returns>un résultat métier contenant le bénéficiaire correspondant</returns>
		[OperationContract]
		BusinessResult<BeneficiaireDAS2> ChargerBeneficiaireDAS2(Guid dossierId, int anneeDeclarationDAS2, Guid compteId, bool sontHonorairesCharges);
        
		/// <summary>
		/// Transferer une déclaration vers LSE
		/// </summary>
		/// <param name="dossierId">l'id du dossier</param>
		/// <param name="anneeDeclarationDAS2">l'année de déclaration DAS2</param>
		/// <returns>
		/// Résultat métier:
		///		KO :
		///			AlreadyExists: normalement pas réutilisable depuis l'IHM
		///			AlreadyTransfered: la DAS est déjà transférée
		///			GestionCommondeDejaActive: conflit entre les gestions commodes du service client et celle de LSE
		///			ProtocoleDASIntrouvable: problème de config sur le serveur
		///			Error: erreur métier
		///			Impossible: liste des locaux incomplète (cf. LogError et LogInformation)
		///       OK avec LogWarning :
		///         TransferYearAlreadyExists: sans objet depuis I21, ce LogWarning peut être ignoré
        /// </returns>
		[OperationContract]
		BusinessResult TransfererDeclarationDAS2(Guid dossierId, int anneeDeclarationDAS2);
	}
}
