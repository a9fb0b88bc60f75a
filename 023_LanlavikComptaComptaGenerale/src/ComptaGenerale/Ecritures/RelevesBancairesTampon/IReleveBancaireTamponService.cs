namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancairesTampon
{
    /// <summary>
    /// Interface du service ReleveBancaireTamponService
    /// </summary>
    [System.ServiceModel.ServiceContractAttribute()]
    [Lanlavik.ServiceModel.StandardFaultsAttribute()]
    public interface IReleveBancaireTamponService : Lanlavik.ServiceModel.IServiceBase
    {


        /// <summary>
        /// Traite sur le poste la demande d'intégration de plusieurs relevés depuis le tampon .
        /// </summary>
        /// <param name="dossierId">Dossier sur lequel on importe les relevés bancaires</param>
        /// <param name="traitementId">traitementId</param>
        /// <param name="cheminCompletFichier">chemin du fichier csv à importer</param>
        /// <param name="paramTracageImport">Paramètre de type <see cref="Lanlavik.Diagnostics.Tracing.TraceEventParameters" />
        /// pour la gestion du tracage (télétransmission)</param>
        /// <param name="typeFournisseur">type de fournisseur</param>
        /// <returns>retourne true si le traitement s'est bien passé</returns>
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<bool> IntegrerMultiRelevesDansTampon(System.Nullable<System.Guid> dossierId, System.Guid traitementId, string cheminCompletFichier, Lanlavik.Diagnostics.Tracing.TraceEventParameters paramTracageImport, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Parametrages.Enumerations.TypeFournisseurReleveBancaire typeFournisseur);

        /// <summary>
        /// Fonction de pilotage du traitement d'import de multi-relevés bancaires dans le tampon
        /// </summary>
        /// <param name="repertoirePublication">répertoire où se trouvent les fichiers à importer</param>
        /// <param name="typeFournisseur">type de fournisseur</param>
        /// <param name="codeCollaborateur">code du collaborateur</param>
        /// <param name="listeTamponRBId">Liste des tampons éligibles à l'association sur les dossiers</param>
        /// <returns>retourne vrai si le traitement s'est bien déroulé</returns>
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<System.Nullable<System.Guid>> PiloterTraitementTamponMultiReleves(string repertoirePublication, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Parametrages.Enumerations.TypeFournisseurReleveBancaire typeFournisseur, string codeCollaborateur, System.Collections.Generic.List<System.Guid> listeTamponRBId);

		/// <summary>
		/// Cette fonction permet de rechercher les relevé bancaires tampon non associés aux dossiers pour le dossier source et l'associer 
		/// </summary>
		/// <param name="dossierId">dossier source</param>
		/// <param name="traitementId">Identifiant du TRT à éventuellement mettre à jour</param>
		/// <param name="provenanceReleveBancaire">Provenance du relevé bancaire (S3FS, fichier)</param>
		/// <returns>Le résultat du traitement</returns>
		[System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult AssocierRelevesAuxDossiersEtMAJRapport(System.Nullable<System.Guid> dossierId, System.Guid traitementId, System.Nullable<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Parametrages.Enumerations.ProvenanceReleveBancaire> provenanceReleveBancaire);

		/// <summary>
		/// Associe les relevés bancaires tampon aux dossiers
		/// </summary>
		/// <param name="dossierId">identifant du dossier</param>
		/// <param name="provenanceReleveBancaire">Provenance du relevé bancaire (S3FS, fichier)</param>
		/// <returns>BusinessResult</returns>
		[System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult AssocierRelevesAuxDossiers(System.Nullable<System.Guid> dossierId, System.Nullable<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Parametrages.Enumerations.ProvenanceReleveBancaire> provenanceReleveBancaire);

		/// <summary>
		/// Fonction permettant d'affecter l'état des opérations de relevé bancaire du dossier source
		/// </summary>
		/// <param name="traitementId">Identifiant du TRT à éventuellement mettre à jour</param>
		/// <returns>Le résultat du traitement</returns>
		[System.ServiceModel.OperationContractAttribute()]
		Lanlavik.Data.BusinessResult AffecterEtatOperationReleveBancaireTamponEtMAJRapport(System.Guid traitementId);

		/// <summary>
		/// Fonction permettant d'affecter l'état des opérations de relevé bancaire
		/// </summary>
		/// <returns>Le résultat du traitement</returns>
		[System.ServiceModel.OperationContractAttribute()]
		Lanlavik.Data.BusinessResult AffecterEtatOperationReleveBancaireTampon();
		
		/// <summary>
		/// Cette fonction permet de traiter les relevé bancaires tampon non associés aux dossiers pour le dossier source et les affecter 
		/// </summary>
		/// <param name="codeCollaborateur">Le code collaborateur</param>
		/// <returns>Le résultat du traitement</returns>
		[System.ServiceModel.OperationContractAttribute()]
		Lanlavik.Data.BusinessResult TraiterRelevePourDossier(string codeCollaborateur);

		/// <summary>
		/// Gérer le relevé bancaire pour l'intégration du Tampon vers le dossier
		/// </summary>
		/// <param name="traitementId">Identifiant du traitement</param>
		/// <param name="codeCollaborateur">Le code collaborateur</param>
		/// <param name="listeReleveBancaire">la liste des relevés bancaires</param>
		/// <returns>Le résultat du traitement</returns>
		[System.ServiceModel.OperationContractAttribute()]
		Lanlavik.Data.BusinessResult TraiterIntegrationReleveTamponVersDossier(System.Guid traitementId, string codeCollaborateur, System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires.ReleveBancaire> listeReleveBancaire);

		/// <summary>
		/// Gérer le relevé bancaire pour le partage 
		/// </summary>
		/// <param name="repertoirePublication"> Répertoire publication</param>
		/// <param name="codeCollaborateur">Le code collaborateur</param>
		/// <returns>Le résultat du traitement</returns>
		[System.ServiceModel.OperationContractAttribute()]
		Lanlavik.Data.BusinessResult<RapportTraitementInfosBase> TraiterRelevePourClientEquipe(string repertoirePublication, string codeCollaborateur);

		/// <summary>
		/// Préparer la liste des opérations à changer de dossier 
		/// </summary>
		/// <param name="typePoste">permet de connaître le type du poste (Client ou Principal)</param>
		/// <param name="dossierDepartId">dossier de départ</param>
		/// <param name="compteBancaireId">compte bancaire</param>
		/// <param name="listeOperationId">liste des opérations de relevé bancaire à changer de dossier</param>
		/// <returns>Le résultat du traitement</returns>
		[System.ServiceModel.OperationContractAttribute()]
		Lanlavik.Data.BusinessResult PreparerChangerDossierListeOperationReleveBancaire(System.Nullable<Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Enumerations.TypePoste> typePoste, System.Guid dossierDepartId, System.Guid compteBancaireId, System.Collections.Generic.List<System.Guid> listeOperationId);

		/// <summary>
		/// Fonction permettant de charger le compte bancaire tampon
		/// </summary>
		/// <param name="compteBancaire">compte bancaire</param>
		/// <returns>le compte bancaire avec les informations de devise</returns>
		[System.ServiceModel.OperationContractAttribute()]
		Lanlavik.Data.BusinessResult<Lanlavik.CFGIP.General.Tiers.CompteBancaire> ChargerCompteBancaireTampon(Lanlavik.CFGIP.General.Tiers.CompteBancaire compteBancaire);

		/// <summary>
		/// Charge la date d'import du relevé bancaire depuis l'historique
		/// </summary>
		/// <param name="nomFichier">Nom du fichier</param>
		/// <param name="typeFournisseur">Type de founisseur</param>
		/// <returns>la date d'import sinon null (si aucune trace dans l'historique)</returns>
		[System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<System.Nullable<System.DateTime>> ChargerDateImportReleveBancaire(string nomFichier, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Parametrages.Enumerations.TypeFournisseurReleveBancaire typeFournisseur);

		/// <summary>
		/// Vérifier si le relevé bancaire déjà importé
		/// </summary>
		/// <param name="nomFichier">Nom du fichier</param>
		/// <param name="typeFournisseur">Type de founisseur</param>
		/// <returns>true si le relevé est déja importé </returns>
		[System.ServiceModel.OperationContractAttribute()]
		Lanlavik.Data.BusinessResult<bool> EstReleveBancaireDejaImporte(string nomFichier, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Parametrages.Enumerations.TypeFournisseurReleveBancaire typeFournisseur);

		/// <summary>
		/// Ajoute un relevé bancaire dans l'historique
		/// </summary>
		/// <param name="nomFichier">Nom du fichier</param>
		/// <param name="typeFournisseur">Type de founisseur</param>
		/// <returns>Le résultat du traitement</returns>
		[System.ServiceModel.OperationContractAttribute()]
		Lanlavik.Data.BusinessResult AjouterFichierDansHistorique(string nomFichier, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Parametrages.Enumerations.TypeFournisseurReleveBancaire typeFournisseur);

		/// <summary>
		/// Permet d'intégrer le relevé bancaire depuis un poste vers le serveur central
		/// </summary>
		/// <param name="traitementId">Identifiant du traitement</param>
		/// <param name="dossierId">Identifiant du dossier</param>
		/// <param name="estDemandeBatch">Booléen permettant de savoir s'il s'agit d'une demande batch</param>
		/// <param name="utilisateur">Utilisateur connecté dans le cas d'une demande NON batch</param>
		/// <param name="codeDossier">Identifiant du dossier</param>
		/// <returns>Le résultat du traitement</returns>
		[System.ServiceModel.OperationContractAttribute()]
		Lanlavik.Data.BusinessResult IntegrerReleveBancaireSurPosteDepuisServeurCentral(System.Guid traitementId, System.Guid dossierId, bool estDemandeBatch, string utilisateur, string codeDossier);


		/// <summary>
		/// Permet d'intégrer le relevé bancaire depuis le serveur central vers le serveur central
		/// </summary>
		/// <param name="traitementId">Identifiant du traitement</param>
		/// <param name="dossierId">Identifiant du dossier</param>
		/// <param name="estDemandeBatch">Booléen permettant de savoir s'il s'agit d'une demande batch</param>
		/// <param name="utilisateur">Utilisateur connecté dans le cas d'une demande NON batch</param>
		/// <param name="codeDossier">Identifiant du dossier</param>
        /// <param name="entrepriseId">Identifiant de l'entreprise</param>
		/// <returns>Le résultat du traitement</returns>
		[System.ServiceModel.OperationContractAttribute()]
		Lanlavik.Data.BusinessResult IntegrerReleveBancaireSurServeurCentralDepuisServeurCentral(System.Guid traitementId, System.Guid dossierId, bool estDemandeBatch, string utilisateur, string codeDossier, System.Nullable<System.Guid> entrepriseId);

		/// <summary>
		/// Permet d'intégrer les multi relevés depuis le tampon dossier
		/// </summary>
		/// <param name="traitementId">Identifiant du traitement</param>
		/// <param name="cheminCompletFichier">Chemin complet du fichier à importer</param>
		/// <param name="repertoireEnErreur">Chemin complet du répertoire en erreur</param>
		/// <param name="repertoireArchivage">Chemin complet du répertoire d'achivage</param>
		/// <param name="repertoirePublication">Chemin complet du répertoire de publication</param>
		/// <param name="typeFournisseur">Type de founisseur</param>
		/// <param name="codeCollaborateur">Le code collaborateur</param>
		/// <returns>Le résultat du traitement</returns>
		[System.ServiceModel.OperationContractAttribute()]
		Lanlavik.Data.BusinessResult<bool> PiloterIntegrationFichierMultiReleveDansTampon(System.Guid traitementId, string cheminCompletFichier, string repertoireEnErreur, string repertoireArchivage, string repertoirePublication, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Parametrages.Enumerations.TypeFournisseurReleveBancaire typeFournisseur, string codeCollaborateur);

		/// <summary>
		/// Permet d'intégrer les multis relevés en tâche de fond
		/// </summary>
		/// <param name="typeFournisseur">Type founisseur de relevé bancaire</param>
		/// <param name="estUrlTestCedricom">Spécifie s'il s'agit de l'URL test cedricom</param>
		/// <returns>Le résultat du traitement</returns>
		[System.ServiceModel.OperationContractAttribute()]
		Lanlavik.Data.BusinessResult IntegrerMultiRelevesEnTacheDeFond(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Parametrages.Enumerations.TypeFournisseurReleveBancaire typeFournisseur, bool estUrlTestCedricom);

		/// <summary>
		/// Permet d'intégrer les relevés depuis le serveur central en tâche de fond
		/// </summary>
		/// <param name="dossierId">Identifiant du dossier</param>
		/// <returns>Le résultat du traitement</returns>
		[System.ServiceModel.OperationContractAttribute()]
		Lanlavik.Data.BusinessResult IntegrerReleveBancaireServeurCentralEnTacheDeFond(System.Guid dossierId);

		/// <summary>
		/// Permet de lancer la tâche de fond de la 2ème Reco
		/// </summary>
		/// <returns>Le résultat du traitement</returns>
		[System.ServiceModel.OperationContractAttribute()]
		Lanlavik.Data.BusinessResult LancerReconnaissanceAuto2EnTacheDeFond();

		/// <summary>
		/// Permet d'intégrer les relevés bancaires depuis le serveur central
		/// </summary>
		/// <param name="dossierId">Identitifant du dossier</param>
		/// <returns>L'identifiant du rapport de traitement</returns>
		[System.ServiceModel.OperationContractAttribute()]
		Lanlavik.Data.BusinessResult<System.Nullable<System.Guid>> ImporterRelevesDepuisPlateforme(System.Guid dossierId);

		/// <summary>
		/// Permet de savoir s'il y a des opérations à importer
		/// </summary>
		/// <param name="dossierId">dossier</param>
		/// <param name="compteBancaire">Compte bancaire</param>
		/// <returns>vrai s'il y a des opérations</returns>
		[System.ServiceModel.OperationContractAttribute()]
		Lanlavik.Data.BusinessResult<bool> ExisteOperationAImporter(System.Guid dossierId, Lanlavik.CFGIP.General.Tiers.CompteBancaire compteBancaire);

		/// <summary>
		/// Permet de rechercher le relevé bancaire tampon par compte bancaire dans les distantes
        /// et de l'intégrer dans le relevé bancaire du dossier
		/// </summary>
		/// <param name="dossierId">Identititifant du dossier</param>
		/// <param name="codeDossier">Code du dossier</param>
		/// <param name="deviseParDefaut">Devise du référentiel tiers (CFGIP Serveur central)</param>
		/// <param name="lienCompteBancaire">dico du lien compte compte bancaire</param>
		/// <param name="compteBancaire">le compte bancaire dont on récupère les infos</param>
		/// <returns>nom de l'image temporaire</returns>
		[System.ServiceModel.OperationContractAttribute()]
		Lanlavik.Data.BusinessResult<string> TraiterReleveParCompteBancaireLocal(System.Guid dossierId, string codeDossier, string deviseParDefaut, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires.LienCompteCompteBancaire lienCompteBancaire, Lanlavik.CFGIP.General.Tiers.CompteBancaire compteBancaire);

		/// <summary>
		/// Supprime le motif de rejet sur les opérations qui sont sur un exercice ouvert
		/// </summary>
		/// <param name="dossierId">dossier source</param>
		/// <param name="compteBancaire">compte bancaire</param>
		/// <returns>Le résultat du traitement dans le tampon</returns>
		[System.ServiceModel.OperationContractAttribute()]
		Lanlavik.Data.BusinessResult SupprimerMotifRejetOperationsDansExosOuverts(System.Guid dossierId, Lanlavik.CFGIP.General.Tiers.CompteBancaire compteBancaire);

		/// <summary>
		/// Charger la liste des tampons relevé bancaire éligibles à l'association sur les dossiers
		/// </summary>
		/// <param name="domaineId">Identifiant du domaine</param>
		/// <returns>Liste des relevé bancaire tampon Id</returns>
		[System.ServiceModel.OperationContractAttribute()]
		Lanlavik.Data.BusinessResult<System.Collections.Generic.List<System.Guid>> ChargerListeTamponReleveBancaireId(int domaineId);

		/// <summary>
		/// Construire le message d'intégration des opérations de relevés bancaires pour le rapport de traitement
		/// </summary>
		/// <param name="listeReleveBancaire">liste des relevés bancaires avec des opérations tampons non intégrées dans le dossier</param>
		/// <returns>le message de fin de traitement</returns>
		[System.ServiceModel.OperationContractAttribute()]
		Lanlavik.Data.BusinessResult<string> ConstruireMessageIntegrationOperationsReleveBancaire(System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires.ReleveBancaire> listeReleveBancaire);
		
		/// <summary>
		/// Méthode permettant de compléter et clôturer le rapport de traitement d'intégration de fichier des relevés bancaires 
		/// </summary>
		/// <param name="traitementId">Identifiant du traitement pour le rapport de traitement</param>
		/// <param name="etatActuelTraitement">Etat actuel du traitement (l'état n'est pas forcément mis à jour dans le rapport de traitement</param>
		/// <param name="repertoireErreur">Répertoire erreur</param>
		/// <returns>L'état du traitement à jour (ainsi que les informations de sauvegarde du rapport si opération réalisé ) </returns>
		[System.ServiceModel.OperationContractAttribute()]
		Lanlavik.Data.BusinessResult<Lanlavik.Progiciel.Data.Treatment.TreatmentState> CompleterEtCloturerRapportTraitementIntegrationFichier(System.Guid traitementId, Lanlavik.Progiciel.Data.Treatment.TreatmentState etatActuelTraitement, string repertoireErreur);
	}
}
