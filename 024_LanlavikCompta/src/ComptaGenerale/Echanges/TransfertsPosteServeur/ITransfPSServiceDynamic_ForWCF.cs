using Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.ConsultationMiseAJour;
namespace Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur
{
   /// <summary>
   /// Service des méthodes métier gérant le transfert de dossiers
   /// </summary>
   [System.ServiceModel.ServiceContract(Name = "ITransfPSService")]
   [Lanlavik.ServiceModel.StandardFaults]
   public interface ITransfPSServiceDynamic_ForWCF
   {
      /// <summary>
      /// Indique si le processus d'intégration du dossier est terminé
      /// </summary>
      /// <param name="rapportTransfertDossier">Rapport de transfert</param>
      /// <returns>Indique si le processus d'intégration du dossier est terminé</returns>
      [System.ServiceModel.OperationContractAttribute]
      [Lanlavik.ServiceModel.AnonymousAccess]
      Lanlavik.Data.BusinessResult<bool> EstTermineIntegrationDossier(RapportTransfertDossier rapportTransfertDossier);

      /// <summary>
      /// Méthode permettant de supprimer le rapport de traitement courant de la connection
      /// </summary>
      /// <param name="rapport">Rapport de traitement</param>
      [System.ServiceModel.OperationContractAttribute]
      [Lanlavik.ServiceModel.AnonymousAccess]
      void SupprimeResultatTraitement(RapportTransfertDossier rapport);

      /// <summary>
      /// Méthode utilisée lors du transfert d'un dossier pour déterminer sur quel serveur affecter le dossier
      /// </summary>
      /// <param name="codeDossier">Code du dossier</param>
      /// <param name="typeEmplacement">Type d'emplacement (bureau, atelier)</param>
      /// <returns>Serveur de destination pour le code dossier sélectionné</returns>
      [System.ServiceModel.OperationContractAttribute]
      [Lanlavik.ServiceModel.AnonymousAccess]
      Lanlavik.Data.BusinessResult<CaracteristiquesServeur> FournirEmplacementDossier(string codeDossier, Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Enumerations.TypeEmplacement typeEmplacement);

      /// <summary>
      /// Retourne les serveurs d'affectation des dossiers
      /// </summary>
      /// <param name="codeCollaborateur">Code collaborateur</param>
      /// <param name="codesDossier">codes dossier</param>
      /// <param name="typeEmplacement">type emplacement</param>
      /// <returns>un disctionnaire serveur par code dossier</returns>
      [System.ServiceModel.OperationContractAttribute]
      [Lanlavik.ServiceModel.AnonymousAccess]
      Lanlavik.Data.BusinessResult<System.Collections.Generic.Dictionary<string, CaracteristiquesServeur>> FournirServeursAffectationDossiers(string codeCollaborateur, System.Collections.Generic.List<string> codesDossier, Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Enumerations.TypeEmplacement typeEmplacement);

      /// <summary>
      /// Méthode utilisée après l'envoi par SFTP d'un dossier pour mettre à jour son état dans la mise à jour (en attente d'intégration, en attente de recopie du dossier)
      /// </summary>
      /// <param name="idTransfert">identifiant du transfert (idTransfert = idObjet de l’id de mise à jour)</param>
      /// <param name="emplacementDossier">Nouvel emplacement du dossier </param>
      [System.ServiceModel.OperationContractAttribute]
      [Lanlavik.ServiceModel.AnonymousAccess]
      Lanlavik.Data.BusinessResult MajEmplacementDossier(string idTransfert, EmplacementDossier emplacementDossier);

      /// <summary>
      /// Méthode utilisée lorsque le service de gestion de response de transfert de dossier a réceptionné un fichier de rapport
      /// </summary>
      /// <param name="rapportTransfDossier">Rapport de transfert</param>
      [System.ServiceModel.OperationContractAttribute]
      [Lanlavik.ServiceModel.AnonymousAccess]
      Lanlavik.Data.BusinessResult MajHistoriqueTransfert(RapportTransfertDossier rapportTransfDossier);

      /// <summary>
      /// Retourne le nom du poste courant ainsi que si l'on est en poste ou serveur
      /// </summary>
      /// <param name="typePoste">Type du poste courant (poste client ou serveur)</param>
      /// <returns>Nom du poste ou du serveur sur lequel on se trouve</returns>
      [System.ServiceModel.OperationContractAttribute]
      [Lanlavik.ServiceModel.AnonymousAccess]
      Lanlavik.Data.BusinessResult<string> ObtientNomEtTypePosteCourant(out Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Enumerations.TypePoste typePoste);

      /// <summary>
      /// Permet de modifier une liste de mises à jour
      /// </summary>
      /// <param name="listeMisesAJour">Liste des instances de mise à jour à modifier</param>
      [System.ServiceModel.OperationContractAttribute]
      [Lanlavik.ServiceModel.AnonymousAccess]
      Lanlavik.Data.BusinessResult ModifierListeMiseAJour(System.Collections.Generic.List<MiseAJour> listeMisesAJour);

      /// <summary>
      /// Signale la fin de la réception d'une mise à jour
      /// </summary>
      [System.ServiceModel.OperationContractAttribute]
      [Lanlavik.ServiceModel.AnonymousAccess]
      Lanlavik.Data.BusinessResult FinReceptionMiseAJour(MiseAJour miseAJour);

      /// <summary>
      /// Fournit le serveur de transfert a partir de son nom
      /// </summary>
      [System.ServiceModel.OperationContractAttribute]
      [Lanlavik.ServiceModel.AnonymousAccess]
      Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Parametrages.ServeurTransfert> FournirCaracteristiquesServeur(string nomServeur, string codeSite, string codeColla, System.Nullable<Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Parametrages.ContexteTypeServeur> typeServeur);

      /// <summary>
      /// Fournie le serveur central
      /// </summary>
      /// <returns>Le serveur central</returns>
      [System.ServiceModel.OperationContractAttribute]
      [Lanlavik.ServiceModel.AnonymousAccess]
      Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Parametrages.ServeurTransfert> FournirCaracteristiquesServeurCentral();

      /// <summary>
      /// Charge la liste des informations dossiers
      /// </summary>
      /// <param name="filtre">Filtre transfert dossier</param>
      /// <param name="dossierPresent">Vrai si le dossier est présent dans le poste/serveur</param>
      /// <param name="infosDemandesTravaux">Vrai si les informations des demandes de travaux concernant le dossier doivent être chargées </param>
      /// <param name="infosEmplacement">Vrai si les informations d'emplacement du dossier doivent être chargées </param>
      /// <param name="infosSiteAffect">Vrai si les informations du site d'affectation et du type site doivent être chargées </param>
      /// <param name="chargerDateDerniereModification">date derniere modificatin</param>
      /// <param name="chargerDateDernierEnvoiOriginal">charger date envoi origina</param>
      /// <returns>Les informations d'un dossier</returns>
      [System.ServiceModel.OperationContractAttribute]
      [Lanlavik.ServiceModel.AnonymousAccess]
      Lanlavik.Data.BusinessResult<System.Collections.Generic.List<InformationDossierServeur>> ChargerListeInformationDossierServeur(FiltreTransfPSDossier filtre, bool dossierPresent, bool infosDemandesTravaux, bool infosEmplacement, bool infosSiteAffect, bool chargerDateDerniereModification, bool chargerDateDernierEnvoiOriginal);

      /// <summary>
      /// Permet de vérifier lexistence d'un serveur de transfert pour un nom donné
      /// </summary>
      /// <param name="nomServeur">Le nom du serveur recherché</param>
      [System.ServiceModel.OperationContractAttribute]
      [Lanlavik.ServiceModel.AnonymousAccess]
      Lanlavik.Data.BusinessResult VerifierExistenceServeurParametre(string nomServeur);

      /// <summary>
      /// Méthode utilisé lorsque le service de gestion de mise à jour a réceptionné un fichier de rapport
      /// </summary>
      /// <param name="histoMiseAJour">Historique de mise à jour</param>
      [System.ServiceModel.OperationContractAttribute]
      [Lanlavik.ServiceModel.AnonymousAccess]
      Lanlavik.Data.BusinessResult MajHistoriqueMiseAJour(HistoMiseAJour histoMiseAJour);

      /// <summary>
      /// Méthode utilisé pour récupérer la liste des mises à jour à envoyer
      /// </summary>
      /// <param name="nomPosteSource">nom du poste source</param>
      /// <param name="nomPosteDestination">Nom du poste destination</param>
      /// <param name="typePosteDestination">type du poste destination</param>
      /// <param name="typeMiseAJour">Type de la mise à jour</param>
      /// <param name="listeDossiers">idsDossiers possessions de tous les dossiers situés sur le poste</param>
      /// <param name="liensSiteServeur">Liens sites serveurs</param>
      /// <param name="modeStockageCollaborateur">Le collaborateur </param>
      /// <param name="listeCollaborateurs">idsCollaborateur collaborateurs possession de tous les collaborateurs du poste</param>
      [System.ServiceModel.OperationContractAttribute]
      [Lanlavik.ServiceModel.AnonymousAccess]
      Lanlavik.Data.BusinessResult<System.Collections.Generic.List<MiseAJour>> FournirListeMisesAJour(string nomPosteSource, string nomPosteDestination, Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Enumerations.TypePoste typePosteDestination, Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Enumerations.TypeMiseAJour typeMiseAJour, System.Collections.Generic.List<string> listeDossiers, System.Collections.Generic.List<string> listeCollaborateurs, System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Parametrages.LienSiteServeur> liensSiteServeur, Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Enumerations.ModeStockageCollab modeStockageCollaborateur);

      /// <summary>
      /// Méthode utilisé pour récupérer la liste des mises à jour à envoyer en mode transfertstreaming au format slipstream
      /// </summary>
      /// <param name="nomPosteSource">nom du poste source</param>
      /// <param name="nomPosteDestination">nom du poste destination</param>
      /// <param name="typePosteDestination">type du poste destination</param>
      /// <param name="typeMiseAJour">type de la mise à jour</param>
      /// <param name="listeDossiers">id des dosier</param>
      /// <param name="liensSiteServeur">liste des liens sites serveurson</param>
      /// <param name="modeStockageCollaborateur">mode de stockage de collaborateur</param>
      /// <param name="listeCollaborateurs">listes des collaborateurs</param>
      /// <param name="modeTransfert">mode de transfert</param>
      [System.ServiceModel.OperationContractAttribute]
      [Lanlavik.ServiceModel.AnonymousAccess]
      Lanlavik.Data.BusinessResult<System.Collections.Generic.List<MiseAJour>> FournirListeMisesAJourModeTransfer(string nomPosteSource, string nomPosteDestination, Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Enumerations.TypePoste typePosteDestination, Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Enumerations.TypeMiseAJour typeMiseAJour, System.Collections.Generic.List<string> listeDossiers, System.Collections.Generic.List<string> listeCollaborateurs, System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Parametrages.LienSiteServeur> liensSiteServeur, Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Enumerations.ModeStockageCollab modeStockageCollaborateur, Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Enumerations.ModeTransfertAgence modeTransfert);

      /// <summary>
      /// Indique si le processus de préparation du dossier est terminé
      /// </summary>
      /// <param name="idTransfert">Identifiant du transfert</param>
      /// <returns>Si le processus de préparation du dossier est terminé</returns>
      [System.ServiceModel.OperationContractAttribute]
      [Lanlavik.ServiceModel.AnonymousAccess]
      Lanlavik.Data.BusinessResult<bool> EstTerminePreparationDossier(string idTransfert);

      /// <summary>
      /// Fournit les emplacements de dossiers 
      /// </summary>
      /// <param name="listeCodeDossier">List des code dossier</param>
      /// <param name="typeEmplacement">type d'emplacement</param>
      [System.ServiceModel.OperationContractAttribute]
      [Lanlavik.ServiceModel.AnonymousAccess]
      Lanlavik.Data.BusinessResult<System.Collections.Generic.Dictionary<string, CaracteristiquesServeur>> FournirListeEmplacementDossier(System.Collections.Generic.List<string> listeCodeDossier, Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Enumerations.TypeEmplacement typeEmplacement);

      /// <summary>
      /// Retourne le nom du poste courant ainsi que si l'on est en poste ou serveur
      /// </summary>
      /// <returns>Nom du poste sur le quel on se trouve</returns>
      [System.ServiceModel.OperationContractAttribute]
      [Lanlavik.ServiceModel.AnonymousAccess]
      Lanlavik.Data.BusinessResult<string> ObtientNomPosteCourant();

      /// <summary>
      /// Méthode utilisé pour la supression d'un paquet de transfert correspondant à l'id passé en paramètre
      /// </summary>
      /// <param name="idTransfert">Id du transfer concerné</param>
      [System.ServiceModel.OperationContractAttribute]
      [Lanlavik.ServiceModel.AnonymousAccess]
      Lanlavik.Data.BusinessResult SuppressionPaquetTransfert(string idTransfert);

      /// <summary>
      /// Methode utilisé pour charger un rapport de trraitement 
      /// </summary>
      /// <param name="idTransfert">id du transfert</param>
      [System.ServiceModel.OperationContractAttribute]
      [Lanlavik.ServiceModel.AnonymousAccess]
      Lanlavik.Data.BusinessResult<RapportTransfertDossier> ChargeRapportDeTraitement(string idTransfert);

      /// <summary>
      /// Permet de charger une liste de dossier transfert
      /// </summary>
      [System.ServiceModel.OperationContractAttribute]
      [Lanlavik.ServiceModel.AnonymousAccess]
      Lanlavik.Data.BusinessResult<System.Collections.Generic.List<DossierTransfert>> ChargerListeDossierTransfert(System.Collections.Generic.List<string> listeCodeDossier);

      /// <summary>
      /// Permet d'enregistrer une liste de dossier transfert
      /// </summary>
      [System.ServiceModel.OperationContractAttribute]
      [Lanlavik.ServiceModel.AnonymousAccess]
      Lanlavik.Data.BusinessResult EnregistrerListeDossierTransfert(System.Collections.Generic.List<DossierTransfert> listeDossierTransfert);

      /// <summary>
      /// Signale la fin de la réception d'un document
      /// </summary>
      /// <param name="rapport">Rapport de transfert du dossier concerné</param>
      /// <param name="typePoste">Type de poste (client ou serveur)</param>
      /// <param name="brIntegrationDossier">Resultat de l'integration automatique du dossier</param>
      /// <param name="envoiDossierDemandePoste">Vrai si l'envoi du dossier est demandé depuis le poste</param>
      /// <param name="envoiDossierDemandeBureau">Vrai si l'envoi du dossier est demandé depuis le serveur bureau</param>
      /// <param name="envoiDossierDemandeAtelier">Vrai si l'envoi du dossier est demandé depuis le serveur atelier</param>
      [System.ServiceModel.OperationContractAttribute]
      Lanlavik.Data.BusinessResult FinDeReceptionDossier(RapportTransfertDossier rapport, Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Enumerations.TypePoste typePoste, Lanlavik.Data.BusinessResult brIntegrationDossier, bool envoiDossierDemandePoste, bool envoiDossierDemandeBureau, bool envoiDossierDemandeAtelier);

      /// <summary>
      /// Fournit la liste des emplacements de dossiers 
      /// </summary>
      /// <param name="dossiers">Code de dossiers</param>
      /// <param name="typeEmplacement">type d'emplacement recherché</param>
      /// <returns>Le serveur des dossiers</returns>
      [System.ServiceModel.OperationContractAttribute]
      System.Collections.Generic.List<Lanlavik.Data.BusinessResult<CaracteristiquesServeur>> FournirEmplacementListeDossier(System.Collections.Generic.List<string> dossiers, Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Enumerations.TypeEmplacement typeEmplacement);

      /// <summary>
      /// Permet d'enregistrer un dossier transfert
      /// </summary>
      [System.ServiceModel.OperationContractAttribute]
      Lanlavik.Data.BusinessResult EnregistrerDossierTransfert(DossierTransfert dossierTransfert);

      /// <summary>
      /// Permet de charger un dossier transfert
      /// </summary>
      [System.ServiceModel.OperationContractAttribute]
      Lanlavik.Data.BusinessResult<DossierTransfert> ChargerDossierTransfert(string codeDossier);

      /// <summary>
      /// Permet de supprimer un dossier de transfert
      /// </summary>
      [System.ServiceModel.OperationContractAttribute]
      Lanlavik.Data.BusinessResult SupprimerDossierTransfert(string codeDossier);

      /// <summary>
      /// Méthode utilisé pour la mise à jour de l'historique d'un transfert suite à la réception d'un rapport MAJ
      /// </summary>
      /// <param name="rapport">rapport de la MAJ</param>
      [System.ServiceModel.OperationContractAttribute]
      Lanlavik.Data.BusinessResult MajHistoriqueTransfertMAJ(RapportTransfertMAJ rapport);

      /// <summary>
      /// Indique si il existe un renaport de transfert comportant des anomalies pour un code dossier spécifié
      /// </summary>
      /// <param name="codeDossier">code dossier concerné</param>
      /// <param name="rapportPourMiseAJourEmplacement">Rapport dont le code dossier est pris en compte pour la mise à jour de l'emplacement</param>
      /// <param name="rapportPourIntegrationDossier">Rapport dont le code dossier est pris en compte pour l'intégration du dossier</param>
      /// <returns>CBR comportant le résultat de l'opération</returns>
      [System.ServiceModel.OperationContractAttribute]
      Lanlavik.Data.BusinessResult<bool> ExisteAnomaliesTransfertPS(string codeDossier, out RapportTransfertDossier rapportPourMiseAJourEmplacement, out RapportTransfertDossier rapportPourIntegrationDossier);

      /// <summary>
      /// Retourne le répertoire local de sauvegarde du domaine
      /// </summary>
      /// <param name="sousRepertoireIntegrationAuto">Indique si on retourne le repertoire avec le sous répertoire d'intégration automatique</param>
      /// <returns>le répertoire local de sauvegarde du domaine</returns>
      [System.ServiceModel.OperationContractAttribute]
      string ObtientRepertoireLocalDeSauvegarde(bool sousRepertoireIntegrationAuto);

      /// <summary>
      /// Retourne le repertoire local de sauvegarde du dossier passé en paramètres
      /// </summary>
      /// <param name="codeDossier"> code dossier dont on souhaite connaitre le repertoire local</param>
      /// <returns>le chemin complet du dossier</returns>
      [System.ServiceModel.OperationContractAttribute]
      Lanlavik.Data.BusinessResult<string> ObtientRepertoireLocalDossier(string codeDossier);

      /// <summary>
      /// Permet de créer une mise à jour
      /// </summary>
      /// <param name="miseAJour">Instance de mise à jour</param>
      [System.ServiceModel.OperationContractAttribute]
      Lanlavik.Data.BusinessResult CreationMiseAJour(MiseAJour miseAJour);

      /// <summary>
      /// Permet de modifier une mise à jour
      /// </summary>
      /// <param name="miseAJour">Instance de mise à jour</param>
      [System.ServiceModel.OperationContractAttribute]
      Lanlavik.Data.BusinessResult ModifierMiseAJour(MiseAJour miseAJour);

      /// <summary>
      /// Permet de modifier la date de modification et la date d'extraction des miseajours après suppression
      /// </summary>
      /// <param name="listeModif">liste des ids des mise à jour concernées</param>
      /// <param name="listeSupp">liste de ids des mise à jour qui ont été supprimées</param>
      [System.ServiceModel.OperationContractAttribute]
      Lanlavik.Data.BusinessResult ModifierListeMiseAJourApresSuppression(System.Collections.Generic.List<string> listeModif, System.Collections.Generic.List<string> listeSupp);

      /// <summary>
      /// Permet de charger une instance de MiseAJour a partir de son Id
      /// </summary>
      /// <param name="id">Id(idDestination_idObjet) de l'instance de mise à jour</param>
      [System.ServiceModel.OperationContractAttribute]
      Lanlavik.Data.BusinessResult<MiseAJour> ChargerMiseAJour(string id);

      /// <summary>
      /// Permet de charger une liste d'instances de mise à jour
      /// </summary>
      /// <param name="filtre">instance de la classe Filtre Mise à Jour</param>
      [System.ServiceModel.OperationContractAttribute]
      Lanlavik.Data.BusinessResult<System.Collections.Generic.List<MiseAJour>> ChargerListeMiseAJourParFiltre(FiltreMiseAjour filtre);

      /// <summary>
      /// Permet de charger une liste d'instances de mise à jour a partir d'une liste d'id de mise à jour
      /// </summary>
      /// <param name="listeId">Liste des identifiants au format idDestination_idObjet</param>
      [System.ServiceModel.OperationContractAttribute]
      Lanlavik.Data.BusinessResult<System.Collections.Generic.List<MiseAJour>> ChargerListeMiseAJour(System.Collections.Generic.List<string> listeId);

      /// <summary>
      /// Permet de charger une mise à jour de type dossier base
      /// </summary>
      /// <param name="codesDossier">Code du dossier base</param>
      /// <param name="estEtalon">Order ne base demandé, true si c'est le dossier etalon, false si c'est le dossier course</param>
      [System.ServiceModel.OperationContractAttribute]
      Lanlavik.Data.BusinessResult<InformationDossierBase> ChargerInformationDossierBase(string codesDossier, bool estEtalon);

      /// <summary>
      /// Permet de charger l'information de la base de tous les dossiers
      /// </summary>
      [System.ServiceModel.OperationContractAttribute]
      Lanlavik.Data.BusinessResult<System.Collections.Generic.Dictionary<string, InformationDossierBase>> ChargerInformationsTousDossiersBase();

      /// <summary>
      /// Permet de charger un CDossier a partir d'un code dossier
      /// </summary>
      /// <param name="codeDossier">Code du dossier</param>
      [System.ServiceModel.OperationContractAttribute]
      Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers.Dossier> ChargerDossier(string codeDossier, out string libelleDossier);

      /// <summary>
      /// Fonction permettant de modifier l'état du dossier dans le dossier.xml
      /// </summary>
      /// <param name="codeDossier">Code du dossier</param>
      /// <param name="etatDossier">Nouvel état du dossier</param>
      [System.ServiceModel.OperationContractAttribute]
      Lanlavik.Data.BusinessResult ModifieEtatDossier(string codeDossier, Lanlavik.Compta.Common.Echanges.TransfertsPosteServeur.Enumerations.TypeDossierTransfert etatDossier);

      /// <summary>
      /// Obtenir la liste des informations dossier serveur en fonction du filtre
      /// </summary>
      /// <param name="filtre">Filtre dossier transfert</param>
      /// <param name="dossierPresent">Vrai si le dossier est présent dans le serveur</param>
      /// <param name="infosDemandesTravaux">Vrai si les informations des demandes de travaux concernant le dossier doivent être chargées</param>
      /// <param name="infosEmplacement">Vrai si les informations d'emplacement du dossier doivent être chargées</param>
      /// <param name="infosSiteAffect">Vrai si les informations du site d'affectation et du type site doivent être chargées</param>
      [System.ServiceModel.OperationContractAttribute]
      Lanlavik.Data.BusinessResult<System.Collections.Generic.List<InformationDossierServeur>> ObtenirListeInformationDossierServeur(FiltreTransfPSDossier filtre, bool dossierPresent, bool infosDemandesTravaux, bool infosEmplacement, bool infosSiteAffect);

      /// <summary>
      /// Obtenir la liste des informations dossier local en fonction du filtre
      /// </summary>
      /// <param name="filtre">Filtre dossier transfert</param>
      [System.ServiceModel.OperationContractAttribute]
      Lanlavik.Data.BusinessResult<System.Collections.Generic.List<InformationDossierLocal>> ObtenirListeInformationDossierLocal(FiltreTransfPSDossier filtre);

      /// <summary>
      /// Retourne la liste des dossiers dont la version est cohérente avec la version du serveur dossier
      /// </summary>
      /// <param name="entreprises">liste des clients choix entreprises</param>
      [System.ServiceModel.OperationContractAttribute]
      Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.GI.External.GestionInterne.Tiers.ClientChoixEntrepriseV1>> FiltrerListeDossierParVersion(System.Collections.Generic.List<Lanlavik.GI.External.GestionInterne.Tiers.ClientChoixEntrepriseV1> entreprises);

      /// <summary>
      /// Permet de récupérer la liste des dossiers stockés dans un serveur
      /// </summary>
      /// <param name="nomServeur">Nom du serveur</param>
      [System.ServiceModel.OperationContractAttribute]
      Lanlavik.Data.BusinessResult<System.Collections.Generic.List<string>> ObtenirListeDossierPourNomServeur(string nomServeur);

      /// <summary>
      /// Permet de récupérer la liste des collaborateurs stockés dans un serveur
      /// </summary>
      /// <param name="nomServeur">Nom du serveur</param>
      [System.ServiceModel.OperationContractAttribute]
      Lanlavik.Data.BusinessResult<System.Collections.Generic.List<string>> ObtenirListeCollaPourNomServeur(string nomServeur);

      /// <summary>
      /// Permet de vérifier l'existence d'un serveur de transfert
      /// </summary>
      /// <param name="serveur">Le serveur</param>
      [System.ServiceModel.OperationContractAttribute]
      Lanlavik.Data.BusinessResult VerifierExistenceServeur(Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Parametrages.ServeurTransfert serveur);

      /// <summary>
      /// Permet de charger une liste complète d"instance de l'historique de mises à jour
      /// </summary>
      [System.ServiceModel.OperationContractAttribute]
      Lanlavik.Data.BusinessResult<System.Collections.Generic.List<HistoMiseAJour>> ChargerListeHistoriqueMiseAJour(string idMiseAJour);

      /// <summary>
      /// Permet de charger une instance de l'histo mise à jour
      /// </summary>
      /// <param name="id">id au format : idMisesAJour_idObjet_DateTimeIso</param>
      /// <param name="dateTransfert">date transfert</param>
      [System.ServiceModel.OperationContractAttribute]
      Lanlavik.Data.BusinessResult<HistoMiseAJour> ChargerHistoriqueMiseAJour(string id, System.DateTime dateTransfert);

      /// <summary>
      /// Retourne pour chaque code dossier dont on donne la liste la date du dernier rappoort de traitement
      /// </summary>
      /// <param name="listeCodeDossier">Liste des codes dossiers souhaités</param>
      /// <param name="comment">Commentaire sur la date de dernier transfert car son cacul n'est pas homogene</param>
      /// <returns>Dictionnaire des derniers rapport : Cle =CodeDossier ; Valeur= DernierRapportTraitement (si non null)</returns>
      [System.ServiceModel.OperationContractAttribute]
      Lanlavik.Data.BusinessResult<System.Collections.Generic.Dictionary<string, RapportTransfertDossier>> DonnerListeDernierRapportTraitement(System.Collections.Generic.List<string> listeCodeDossier, string comment);

      /// <summary>
      /// Permet de supprimer une mise à jour
      /// </summary>
      /// <param name="idMiseAJour">Id au format : idDestination_idObjet</param>
      [System.ServiceModel.OperationContractAttribute]
      Lanlavik.Data.BusinessResult SupprimerMiseAJour(string idMiseAJour);

      /// <summary>
      /// Permet de supprimer une mise à jour à partir de son nom
      /// </summary>
      /// <param name="cheminMiseAjour">chemin de la mise à jour</param>
      /// <param name="nomFichier">Nom du fichier</param>
      [System.ServiceModel.OperationContractAttribute]
      void SupprimerPhysiquementMiseAJour(string cheminMiseAjour, string nomFichier);

      /// <summary>
      /// Obtenir la date la plus récente des fichiers disponibles sur le serveur de transfert
      /// </summary>
      [System.ServiceModel.OperationContractAttribute]
      Lanlavik.Data.BusinessResult<System.Nullable<System.DateTime>> ObtenirDateFichierDistantMax();

      /// <summary>
      /// Charger les correspondances codeDossier-EmplacementDossier à partir d'une liste de codes dossier
      /// </summary>
      [System.ServiceModel.OperationContractAttribute]
      Lanlavik.Data.BusinessResult<System.Collections.Generic.Dictionary<string, EmplacementDossier>> ChargerCorrespDossierEmplacementDossier(System.Collections.Generic.IEnumerable<string> codeDossiers);

      /// <summary>
      /// Obtenir la date du dernier transfert original d'un nombre de transfert donné
      /// </summary>
      [System.ServiceModel.OperationContractAttribute]
      Lanlavik.Data.BusinessResult<System.Collections.Generic.Dictionary<string, System.DateTime>> ObtientdateDernierTransfertOriginal(System.Collections.Generic.IEnumerable<string> codesDossiers);

      /// <summary>
      /// Effectue l'intégration d'une mise à jour
      /// </summary>
      /// <param name="serveur">serveur source de la mise à jour</param>
      /// <param name="nomPosteAppelant">nom du poste appelant</param>
      /// <param name="miseAJourAIntegrer">mise à jour qui sera intégrée</param>
      /// <param name="modeStockageCollab">Le mode de stockage du collaborateur ayant lancé la MAJ serveur automatique. Null si demande sur le poste</param>
      [System.ServiceModel.OperationContractAttribute]
      Lanlavik.Data.BusinessResult<HistoMiseAJour> IntegrationMiseAJour(Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Parametrages.ServeurTransfert serveur, string nomPosteAppelant, MiseAJour miseAJourAIntegrer, Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Enumerations.ModeStockageCollab modeStockageCollab);
   }
}
