using Lanlavik.Compta.Common;
using Lanlavik.Compta.Common.Echanges.TransfertsPosteServeur.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Administrations.Collaboratif;
using Lanlavik.Compta.ComptaGenerale.Migrations;
using Lanlavik.Data;
using Lanlavik.ServiceModel;
using System;
using System.Collections.Generic;
using System.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers
{
    /// <summary>
    /// Service permettant la gestion des dossiers.
    /// </summary>
    [ServiceContract]
    [StandardFaults]
	public interface IDossierService : IServiceBase
	{	
        /// <summary>
        /// Méthode permettant, sur le poste client de synchroniser un dossier sur la base client et en base dossier
        /// </summary>
        /// <param name="parametresSynchroDossier"></param>
        /// <param name="businessResult"></param>
        [OperationContract]
        void EnregistrerDossierCompta(ParametresSynchroDossier parametresSynchroDossier, out BusinessResult businessResult);

        /// <summary>
        /// Takes a list of company ids. Each id in the list is processed, so an empty list does
        /// nothing.
        /// </summary>
        [OperationContract]
        BusinessResult NettoyerListeEtablissement(List<Guid> listeEntrepriseId);

        /// <summary>
        /// Méthode permettant de charger le dossier correspondant à l'id passé en paramètre
        /// (sans niveau précisé : paramétrage, références, écritures et liens étalons)
        /// </summary>
        /// <param name="dossierId"></param>
        /// <returns></returns>
		[OperationContract(Name = "ChargerDossierParId")]
		BusinessResult<Dossier> ChargerDossierParId(Guid dossierId, NiveauContenuDossier niveauContenu = NiveauContenuDossier.Parametrage | NiveauContenuDossier.Reference | NiveauContenuDossier.Ecriture | NiveauContenuDossier.LienEtalon);

        /// <summary>
        /// Méthode permettant de charger le dossier correspondant à l'id passé en paramètre
        /// Cette version permet de ne pas mettre en erreur la recherche du dossier si le dossier n'existe pas
        /// </summary>
        /// <param name="dossierId"></param>
        /// <returns></returns>
        [OperationContract(Name = "ChargerDossierParId2")]
        BusinessResult<Dossier> ChargerDossierParId(Guid dossierId, NiveauContenuDossier niveauContenu, bool erreurDossierInexistant);

        /// <summary>
        /// Méthode permettant de charger le dossier correspondant à l'id passé en paramètre
        /// Cette version permet de ne pas mettre en erreur la recherche du dossier si le dossier n'existe pas
        /// </summary>
        /// <param name="dossierId"></param>
        /// <returns></returns>
        [OperationContract(Name = "ChargerDossierParId3")]
        BusinessResult<Dossier> ChargerDossierParId(Guid dossierId, NiveauContenuDossier niveauContenu, bool erreurDossierInexistant, bool estDateSauvegardeARecuperer);

        /// <summary>
        /// Méthode permettant de charger le dossier correspondant au code passé en paramètre
        /// </summary>
        /// <param name="codeDossier"></param>
        /// <returns></returns>
        [OperationContract(Name="ChargerDossierParCode")]
		BusinessResult<Dossier> ChargerDossierParCode(string codeDossier, NiveauContenuDossier niveauContenu);

        /// <summary>
        /// Méthode permettant de charger le dossier correspondant au code passé en paramètre
        /// Cette version permet de ne pas mettre en erreur la recherche du dossier si le dossier n'existe pas
        /// </summary>
        /// <param name="codeDossier"></param>
        /// <returns></returns>
        [OperationContract(Name = "ChargerDossierParCode2")]
        BusinessResult<Dossier> ChargerDossierParCode(string codeDossier, NiveauContenuDossier niveauContenu, bool erreurDossierInexistant);

        /// <summary>
        /// Méthode permettant de charger le dossier correspondant à l'entreprise id passé en paramètre
        /// </summary>
        /// <param name="entrepriseId"></param>
        /// <returns></returns>
        [OperationContract(Name="ChargerDossierParEntrepriseId")]
		BusinessResult<Dossier> ChargerDossierParEntrepriseId(Guid entrepriseId, NiveauContenuDossier niveauContenu);

        /// <summary>
        /// Méthode permettant de charger le dossier correspondant à l'entreprise id passé en paramètre
        /// Cette version permet de ne pas mettre en erreur la recherche du dossier si le dossier n'existe pas
        /// </summary>
        /// <param name="entrepriseId"></param>
        /// <returns></returns>
        [OperationContract(Name = "ChargerDossierParEntrepriseId2")]
        BusinessResult<Dossier> ChargerDossierParEntrepriseId(Guid entrepriseId, NiveauContenuDossier niveauContenu, bool erreurDossierInexistant);

        /// <summary>
        /// Méthode permettant charger l'état des dossiers
        /// </summary>
        /// <param name="listeEntreprisesId"></param>
        /// <returns></returns>
        [OperationContract]
        BusinessResult<Dictionary<Guid, Lanlavik.Compta.Common.Echanges.TransfertsPosteServeur.Enumerations.TypeDossierTransfert>> LireEtatListeDossiers(IEnumerable<Guid> listeEntreprisesId);

        /// <summary>
        /// Methode pour charger la liste des dossiers
        /// </summary>
        /// <returns>RetourBase</returns>
		[OperationContract]
		BusinessResult<List<Dossier>> ListerDossiers(object filtre, NiveauContenuDossier niveauContenu);

        /// <summary>
        /// Méthode permettant d'enregistrer la version d'une migration dernièrement manipulée par un utilisateur pour un dossier.
        /// </summary>
        /// <param name="domaineId"></param>
        /// <param name="dossierId"></param>
        /// <param name="versionDernierManipulationDossier"></param>
        [OperationContract(IsOneWay = true)]
        void MettreAJourVersionDerniereManipulationDossier(int domaineId, Guid dossierId, System.Version versionDernierManipulationDossier);

        /// <summary>
        /// Méthode permettant retourner la version du dossier et la version du domaine du dossier
        /// </summary>
        /// <param name="domaineId"></param>
        /// <param name="dossierId"></param>
        [OperationContract]
        BusinessResult<VersionsDossier> DonnerVersionsDossier(int? domaineId, Guid dossierId);
		
		/// <summary>
		/// Méthode pour enregistrer le param nécessaire à un dossier
		/// </summary>
		/// <param name="dossierId"></param>
		/// <param name="dossierParam"></param>
		[OperationContract]
		BusinessResult EnregistrerDossierParam(Guid dossierId, DossierParam dossierParam);

		/// <summary>
		/// The id is nullable, so the call can be made without an id. Callers must read the result
		/// through the BusinessResult.
		/// </summary>
		[OperationContract]
		BusinessResult<Dossier> TrouveDossierEnBaseCompta(Guid? dossierId);

        /// <summary>
        /// Méthode permettant de charger la date modification du dossier.
        /// </summary>
        /// <returns>Date de modification</returns>
        [OperationContract]
        BusinessResult<DateTime?> ChargerDtModifDossier(Guid dossierId);

        /// <summary>
        /// Méthode permettant de charger la date de réception du dossier depuis le collaboratif.
        /// </summary>
        /// <param name="dossierId">Id du dossier.</param>
        /// <returns>Date de réception depuis le collaboratif.</returns>
        [OperationContract]
        BusinessResult<DateTime?> ChargerDateDerniereReceptionDepuisCollaboratif(Guid dossierId);

        /// <summary>
        /// Méthode permettant de charger la date d'envoi du dossier vers le collaboratif.
        /// </summary>
        /// <param name="dossierId">Id du dossier.</param>
        /// <returns>Date d'envoi du dossier vers le collaboratif.</returns>
        [OperationContract]
        BusinessResult<DateTime?> ChargerDateDernierEnvoiVersCollaboratif(Guid dossierId);

        /// <summary>
        /// Méthode permettant d'obtenir le répertoire du dossier.
        /// </summary>
        /// <param name="codeDossier">Le code du dossier.</param>
        /// <returns>Le répertoire du dossier.</returns>
        [OperationContract]
        BusinessResult<string> ObtenirRepertoireDossier(string codeDossier);

        /// <summary>
        /// WCF forbids two operations with the same name, so each overload gets its own Name.
        /// Renaming that Name breaks clients generated from the old name.
        /// </summary>
        [OperationContract(Name = "ObtenirRepertoireDossierParId")]
        BusinessResult<string> ObtenirRepertoireDossierParId(Guid dossierId);

        /// <summary>
        /// This overload adds the domain id and needs its own Name, separate from
        /// ObtenirRepertoireDossierParId.
        /// </summary>
        [OperationContract(Name = "ObtenirRepertoireDossierParIdEtDomaine")]
        BusinessResult<string> ObtenirRepertoireDossierParId(Guid dossierId, int domaineId);


        /// <summary>
        /// Méthode permettant de charger la date de dernière sauvegarde auto du dossier.
        /// </summary>
        /// <returns>Date de dernière sauvegarde auto du dossier</returns>
        [OperationContract]
        BusinessResult<DateTime?> ChargerDateDerniereSauvegardeAuto(Guid dossierId);

        /// <summary>
        /// Méthode permettant de mettre à jour la date de dernière sauvegarde auto
        /// </summary>
        /// <param name="codeDossier">Le code du dossier.</param>
        /// <param name="dateDerniereSauvegardeAutomatique">La date de sauvegarde.</param>
        /// <returns>BusinessResult indiquant le succès ou l'échec de l'opération.</returns>
        [OperationContract]
        BusinessResult ModifierDateDerniereSauvegardeAutomatique(string codeDossier, DateTime dateDerniereSauvegardeAutomatique);

        /// <summary>
        /// Indique si le dossier existe dans plusieurs entreprises facturantes de type Cabinet / GroupeCabinet
        /// </summary>
        /// <returns>True: Au moins une des entreprises du dossier est liées à plusieurs établissements facturantes</returns>
        /// <remarks>Note: Cet appel ne vérifie que les établissements avec une adresse de facture valide dans le moteur de localisation </remarks>
        [OperationContract]
        BusinessResult<bool> ExistePlusieursEntreprisesGCFacturantes();

        /// <summary>
        /// Méthode permettant de modifier le mot de passe du dossier
        /// </summary>
		/// <param name="dossierId">L'id du dossier.</param>
		/// <param name="nouveauMotDePasseChiffrer">Le nouveau mot de passe chiffré.</param>
		/// <returns>BusinessResult.</returns>
        [OperationContract]
        BusinessResult EnregistrerNouveauMotDePasse(Guid dossierId, string nouveauMotDePasseChiffrer);

        /// <summary>
        /// Méthode permettant d'obtenir l'id du paramètre de compte mail du dossier
        /// </summary>
        /// <param name="dossierId"></param>
        /// <returns></returns>
        [OperationContract]
        BusinessResult<Guid> DonnerIdParametreMailDossier(Guid dossierId);

        /// <summary>
        /// Méthode qui retourne tous les comptes email pour la balance sold
        /// </summary>
        /// <returns></returns>
        [OperationContract]
        BusinessResult<List<Guid>> DonnerListeIdParametreMailDossier();

        /// <summary>
        /// Méthode permettant d'enregister la préférence d'un compte mail
        /// </summary>
        /// <param name="dossierId"></param>
        /// <param name="parametreId"></param>
        /// <returns></returns>
        [OperationContract]
        BusinessResult EnregistrerParamMailDossier(System.Guid dossierId, System.Guid parametreId);

        /// <summary>
        /// Méthode permettant de charger le dossier collaboratif à partir d'une entreprise
        /// </summary>
        /// <param name="entrepriseTiersId"></param>
        /// <param name="utilisateurId"></param>
        /// <returns></returns>
        [OperationContract]
        BusinessResult<DossierClientCollaboratif> ChargerDossierClientCollaboratif(Guid entrepriseTiersId, Guid? utilisateurId);

        /// <summary>
        /// Méthode permettant de charger la liste des dossiers depuis la liste des ids passées en paramètres
        /// </summary>
        /// <param name="listeId"></param>
        /// <returns></returns>
        [OperationContract]
        BusinessResult<List<Dossier>> ChargerListeDossierParId(List<Guid> listeId);

        /// <summary>
        /// Méthode permettant d'enregistrer le dossier une fois l'édition d'un exercice entre les récap tva
        /// </summary>
        /// <param name="domaineId"></param>
        /// <param name="dossierId"></param>
        /// <param name="exerciceTravailId"></param>
        /// <returns></returns>
        [OperationContract]
        BusinessResult EnregistrerExerciceTravail(int domaineId, Guid dossierId, Guid? exerciceTravailId);

        /// <summary>
        /// Méthode permettant de mettre à jour l'attribut DtModif du dossier.
        /// </summary>
        /// <param name="dossierId"></param>
        /// <param name="dtModif"></param>
        [OperationContract]
        BusinessResult ModifierDateModifDossier(Guid dossierId, DateTime? dtModif);

        /// <summary>
        /// Méthode permettant de charger les infos de plateforme
        /// </summary>
        /// <param name="domaineId"></param>
        /// <param name="dossierId"></param>
        /// <returns></returns>
        [OperationContract]
        BusinessResult<DossierParamPlateformeIntermediation> ChargerParamDossierPlateforme(int domaineId, Guid dossierId);

        /// <summary>
        /// Méthode permettant de mettre à jour la clé confiance
        /// </summary>
        /// <param name="domaineId"></param>
        /// <param name="dossierId"></param>
        /// <param name="cleConfiance"></param>
        /// <returns></returns>
        [OperationContract]
        BusinessResult MettreAJourCleConfiance(int domaineId, Guid dossierId, string cleConfiance, bool estPrestataire);

        /// <summary>
        /// Méthode permettant d'obtenir la clé de confiance
        /// </summary>
        /// <param name="domaineId"></param>
        /// <param name="dossierId"></param>
        /// <param name="cleEchangePrest"></param>
        /// <returns></returns>
        [OperationContract]
        BusinessResult<string> ObtenirCleConfiance(int domaineId, Guid dossierId, bool cleEchangePrest);

        /// <summary>
        /// Méthode permettant de charger la liste des dossiers depuis la liste des codes passées en paramètres
        /// </summary>
        /// <param name="listeCodeDossier"></param>
        /// <param name="niveauContenu"></param>
        /// <returns></returns>
        [OperationContract]
        BusinessResult<List<Dossier>> ChargerListeDossierParCode(List<string> listeCodeDossier, NiveauContenuDossier niveauContenu);

        /// <summary>
        /// Méthode permettant de charger la liste des dossiers depuis la liste des ids passées en paramètres
        /// </summary>
        /// <param name="listeId"></param>
        /// <param name="niveauContenu"></param>
        /// <returns></returns>
        [OperationContract]
        BusinessResult<List<Dossier>> ChargerListeDossierParIdAvecNiveauContenu(List<Guid> listeId, NiveauContenuDossier niveauContenu);

        /// <summary>
        /// Méthode permettant de charger liste des des couple code libelle des dossiers depuis la liste des ids passées en paramètres
        /// </summary>
        /// <param name="listeDossierId"></param>
        /// <returns></returns>
        [OperationContract]
        BusinessResult<Dictionary<Guid, DossierCodeLibelle>> ChargerDicoDossierCodeLibelle(List<Guid> listeDossierId);

        /// <summary>
        /// Méthode permettant de recoder un dossier
        /// </summary>
        /// <param name="ancienCodeDossier">Ancien code du dossier à recoder</param>
        /// <param name="nouveauCodeDossier">Nouveau code du dossier à recoder</param>
        /// <returns></returns>
        [OperationContract]
        BusinessResult RecodifierDossier(string ancienCodeDossier, string nouveauCodeDossier);

        /// <summary>
        /// Méthode permettant de lire le nombre de dossier pour la volumétrie
        /// </summary>
        /// <returns></returns>
        [OperationContract]
        BusinessResult<int> LireNombreDossierPourVolumetrie();

        /// <summary>
        /// Méthode permettant de charger le libelle d'un dossier en fonction de son id
        /// </summary>
        /// <param name="dossierId"></param>
        /// <returns></returns>
        [OperationContract]
        BusinessResult<string> ChargerLibelleDossier(Guid dossierId);

        /// <summary>
        /// Méthode permettant d'obtenir l'Id du dossier en fonction de son code
        /// </summary>
        /// <param name="codeDossier"></param>
        /// <returns></returns>
        [OperationContract]
        BusinessResult<Guid> ObtenirIdDossierParCode(string codeDossier);

        /// <summary>
        /// Méthode permettant de vérifier l'existance d'un dossier en fonction de son id
        /// </summary>
        /// <param name="dossierId"></param>
        /// <returns></returns>
        [OperationContract]
        BusinessResult<bool> DossierExiste(Guid dossierId);
    }
}
