using BellatroPark = Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers;
using TransfPSEnum = Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Enumerations;
using TransfPSCommonEnum = Lanlavik.Compta.Common.Echanges.TransfertsPosteServeur.Enumerations;
using TransfPSPrm = Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Parametrages;


namespace Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur
{
    using System;
    using System.Collections.Generic;
    using System.ServiceModel;
    using Lanlavik.Data;
    using Lanlavik.ServiceModel;
    using Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.ConsultationMiseAJour;
    using GI_Extr = Lanlavik.GI.External.GestionInterne;

    /// <summary>
    /// ITransfPSService Description résumée pour ITransfPSService
    /// </summary>
    [ServiceContract]
    [StandardFaults]
    public interface ITransfPSService : IServiceBase
    {
        #region méthodes métier
        /// <summary>
        /// Verification si l'integration est terminée.
        /// </summary>
        /// <param name="rapportTransfertDossier">rapport de traitement de l'integration du dossier</param>
        /// <returns>vrai si terminé sinon faux</returns>
        [OperationContract]
        [AnonymousAccess]
        BusinessResult<bool> EstTermineIntegrationDossier(RapportTransfertDossier rapportTransfertDossier);

        /// <summary>
        /// Supprime le resultat de traitement.
        /// </summary>
        /// <param name="rapport">rapport de traitement</param>
        [OperationContract]
        [AnonymousAccess]
        void SupprimeResultatTraitement(RapportTransfertDossier rapport);

        /// <summary>
        /// Fournir l'emplacement d'un dossier.
        /// </summary>
        /// <param name="codeDossier">code dossier</param>
        /// <param name="typeEmplacement">type emplacement</param>
        /// <returns>les caractéristiques si le dossier est trouvé sinon en échec</returns>
        [OperationContract]
        [AnonymousAccess]
        BusinessResult<CaracteristiquesServeur> FournirEmplacementDossier(string codeDossier, TransfPSEnum.TypeEmplacement typeEmplacement);

        /// <summary>
        /// Fournir les serveurs où sont affectés les dossiers d'une liste pour un collaborateur.
        /// </summary>
        /// <param name="codeCollaborateur">Code du collaborateur pour lequel on recherche les serveurs d'affectation.</param>
        /// <param name="codesDossier">Code des dossiers à rechercher.</param>
        /// <param name="typeEmplacement">type emplacement</param>
        /// <returns>un dictionnaire: clé = le code dossier, valeur = les caractéristiques si le dossier est trouvé sinon rien</returns>
        [OperationContract]
        [AnonymousAccess]
        BusinessResult<Dictionary<string, CaracteristiquesServeur>> FournirServeursAffectationDossiers(
           string codeCollaborateur, List<string> codesDossier, TransfPSEnum.TypeEmplacement typeEmplacement);

        /// <summary>
        /// Met à jour l'emplacement d'un dossier dans la base de registre du collaboratif.
        /// </summary>
        /// <param name="idTransfert">code dossier</param>
        /// <param name="emplacementDossier">les nouveaux caractéristiques la table des dossiers du collaboratif</param>
        /// <returns>vrai si OK sinon faux</returns>
        [OperationContract]
        [AnonymousAccess]
        BusinessResult MajEmplacementDossier(string idTransfert, Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.EmplacementDossier emplacementDossier);

        /// <summary>
        /// Met à jour l'historique d'un transfert de dossier. La date est la date du serveur, pour éviter les soucis de décalages horaires.
        /// </summary>
        /// <param name="rapportTransfDossier">rapport de traitement du transfert.</param>
        /// <returns>Vrai si OK, Faux sinon</returns>
        [OperationContract]
        [AnonymousAccess]
        BusinessResult MajHistoriqueTransfert(RapportTransfertDossier rapportTransfDossier);

        /// <summary>
        /// pour obtenir le nom et le type de poste courant
        /// </summary>
        /// <param name="typePoste">type poste</param>
        /// <returns>le nom du poste</returns>
        [OperationContract]
        [AnonymousAccess]
        BusinessResult<string> ObtientNomEtTypePosteCourant(out TransfPSEnum.TypePoste typePoste);

        /// <summary>
        /// Modifie la liste des mises à jour.
        /// </summary>
        /// <param name="listeMisesAJour">Liste des mises à jour à modifier.</param>
        /// <returns>BusinessResult</returns>
        [OperationContract]
        [AnonymousAccess]
        BusinessResult ModifierListeMiseAJour(List<MiseAJour> listeMisesAJour);

        /// <summary>
        /// Avertit le serveur que la mise à jour sur le poste client destination est terminée.
        /// Le serveur représente le poste source.
        /// </summary>
        /// <param name="miseAJour">objet Mise à jour en fin de traitement</param>
        /// <returns>BusinessResult : succès si le traitement En Cours sur le serveur a été correctement terminé</returns>
        [OperationContract]
        [AnonymousAccess]
        BusinessResult FinReceptionMiseAJour(MiseAJour miseAJour);

        /// <summary>
        /// Fournit les caractéristiques d'un serveur de transfert à partir de son nom.
        /// </summary>
        /// <param name="nomServeur">Le nom du poste serveur recherché</param>
        /// <param name="codeSite">Code du site du collaborateur de l'envoi/réception du poste</param>
        /// <param name="codeColla">Code du collaborateur</param>
        /// <param name="typeServeur">Type du serveur</param>
        /// <returns>Le ServeurTransfert trouvé</returns>
        [OperationContract]
        [AnonymousAccess]
        BusinessResult<TransfPSPrm.ServeurTransfert> FournirCaracteristiquesServeur(string nomServeur, string codeSite, string codeColla, TransfPSPrm.ContexteTypeServeur? typeServeur);

        /// <summary>
        /// Fournit les caractéristiques du serveur central à partir de son nom.
        /// </summary>
        /// <returns>Le ServeurTransfert trouvé</returns>
        [OperationContract]
        [AnonymousAccess]
        BusinessResult<TransfPSPrm.ServeurTransfert> FournirCaracteristiquesServeurCentral();

        /// <summary>
        /// Charger la liste des informations des dossiers.
        /// </summary>
        /// <param name="filtre">Filtre des dossiers</param>
        /// <param name="dossierPresent">si la présence du dossier doit être vérifiée (en persistant sur la base si la présence a changé)</param>
        /// <param name="infosDemandesTravaux">si nécessaire de charger les infos des demandes de travaux</param>
        /// <param name="infosEmplacement">si nécessaire de charger l'emplacement des dossiers</param>
        /// <param name="infosSiteAffect">si nécessaire de charger les sites d'affectation des dossiers pour les collaborateurs</param>
        /// <param name="chargerDateDerniereModification">Si on charge la date de modification du dossier local.</param>
        /// <param name="chargerDateDernierEnvoiOriginal">Si on charge la date du dernier envoi des modifs originales (sur poste bureau).</param>
        /// <returns>Liste des informations des dossiers</returns>
        [OperationContract]
        [AnonymousAccess]
        BusinessResult<List<InformationDossierServeur>> ChargerListeInformationDossierServeur(
            FiltreTransfPSDossier filtre,
            bool dossierPresent,
            bool infosDemandesTravaux,
            bool infosEmplacement,
            bool infosSiteAffect,
            bool chargerDateDerniereModification,
            bool chargerDateDernierEnvoiOriginal);

        /// <summary>
        /// Verifie si un serveur de transfert existe déjà à partir de son nom.
        /// </summary>
        /// <param name="nomServeur">Le nom du poste serveur recherché</param>
        /// <returns>false si il en existe pas sinon true</returns>
        [OperationContract]
        [AnonymousAccess]
        BusinessResult VerifierExistenceServeurParametre(string nomServeur);

        /// <summary>
        /// Met à jour l'historique d'une mise à jour . La date est la date du serveur, pour éviter les soucis de décalages horaires.
        /// </summary>
        /// <param name="histoMiseAJour">Historique d'une mise à jour.</param>
        /// <returns>Vrai si OK, Faux sinon</returns>
        [OperationContract]
        [AnonymousAccess]
        BusinessResult MajHistoriqueMiseAJour(HistoMiseAJour histoMiseAJour);

        /// <summary>
        /// Fournir les dernières mises à jour correspondant aux critères passés en paramètre.
        /// </summary>
        /// <param name="nomPosteSource">Nom du poste source</param>
        /// <param name="nomPosteDestination">Nom du poste destination</param>
        /// <param name="typePosteDestination">Type du poste destination</param>
        /// <param name="typeMiseAJour">Type des mises à jour à récupérer</param>
        /// <param name="listeDossiers">Liste des dossiers concernés par les mises à jour</param>
        /// <param name="listeCollaborateurs">Liste des collaborateurs concernés par les mises à jour</param>
        /// <param name="liensSiteServeur">Non utilisé. Laissé pour des raisons de compatibilité.</param>
        /// <param name="modeStockageCollaborateur">Mode de stockage des collaborateurs. Nécessaire pour ne rapatrier que les données du poste en mode copie.</param>
        /// <returns>La liste des dernières mises à jour correspondant aux critères passés en paramètre.</returns>
        [OperationContract]
        [AnonymousAccess]
        BusinessResult<List<MiseAJour>> FournirListeMisesAJour(
            string nomPosteSource,
            string nomPosteDestination,
            TransfPSEnum.TypePoste typePosteDestination,
            TransfPSEnum.TypeMiseAJour typeMiseAJour,
            List<string> listeDossiers,
            List<string> listeCollaborateurs,
            List<TransfPSPrm.LienSiteServeur> liensSiteServeur,
            TransfPSEnum.ModeStockageCollab modeStockageCollaborateur);

        /// <summary>
        /// Fournir les dernières mises à jour correspondant aux critères passés en paramètre, en prenant en compte les options de la version E des catégories de collaborateurs pour les mises à jours agences.
        /// </summary>
        /// <param name="nomPosteSource">Nom du poste source</param>
        /// <param name="nomPosteDestination">Nom du poste destination</param>
        /// <param name="typePosteDestination">Type du poste destination</param>
        /// <param name="typeMiseAJour">Type des mises à jour à récupérer</param>
        /// <param name="listeDossiers">Liste des dossiers concernés par les mises à jour</param>
        /// <param name="listeCollaborateurs">Liste des collaborateurs concernés par les mises à jour</param>
        /// <param name="liensSiteServeur">Non utilisé. Laissé pour des raisons de compatibilité.</param>
        /// <param name="modeStockageCollaborateur">Mode de stockage des collaborateurs. Nécsessaire pour ne rapatrier que les données du poste en mode copie.</param>
        /// <param name="modeTransfert">Mode de la liste des mises à jour à fournir</param>
        /// <returns>La liste des dernières mises à jour correspondant aux critères passés en paramètre.</returns>
        [OperationContract]
        [AnonymousAccess]
        BusinessResult<List<MiseAJour>> FournirListeMisesAJourModeTransfer(
            string nomPosteSource,
            string nomPosteDestination,
            TransfPSEnum.TypePoste typePosteDestination,
            TransfPSEnum.TypeMiseAJour typeMiseAJour,
            List<string> listeDossiers,
            List<string> listeCollaborateurs,
            List<TransfPSPrm.LienSiteServeur> liensSiteServeur,
            TransfPSEnum.ModeStockageCollab modeStockageCollaborateur,
            TransfPSEnum.ModeTransfertAgence modeTransfert);

        /// <summary>
        /// Vérifie si le traitement sur le serveur de la mise à jour est terminée.
        /// Le serveur représente le poste source.
        /// </summary>
        /// <param name="idTransfert">identifiant du transfert</param>
        /// <returns>vrai si terminé sinon faux</returns>
        [OperationContract]
        [AnonymousAccess]
        BusinessResult<bool> EstTerminePreparationDossier(string idTransfert);

        /// <summary>
        /// Fournir l'emplacement d'une liste de dossier.
        /// </summary>
        /// <param name="listeCodeDossier">liste de code dossier</param>
        /// <param name="typeEmplacement">type emplacement</param>
        /// <returns>un dictionnaire: clé = le code dossier, valeur = les caractéristiques si le dossier est trouvé sinon rien</returns>
        [OperationContract]
        [AnonymousAccess]
        BusinessResult<Dictionary<string, CaracteristiquesServeur>> FournirListeEmplacementDossier(List<string> listeCodeDossier, TransfPSEnum.TypeEmplacement typeEmplacement);

        /// <summary>
        /// pour obtenir le nom et le type de poste courant
        /// </summary>
        /// <returns>le nom du poste</returns>
        [OperationContract]
        [AnonymousAccess]
        BusinessResult<string> ObtientNomPosteCourant();

        /// <summary>
        /// Supprime les données temporaires enregistrées pour le transfert d'un dossier
        /// </summary>
        /// <param name="idTransfert">identifiant du transfert</param>
        /// <returns>vrai si ok sinon faux</returns>
        [OperationContract]
        [AnonymousAccess]
        BusinessResult SuppressionPaquetTransfert(string idTransfert);

        /// <summary>
        /// Charge le rapport de traitement d'un transfert par son id.
        /// </summary>
        /// <param name="idTransfert">id du transfert</param>
        /// <returns>Le rapport de traitement</returns>
        [OperationContract]
        [AnonymousAccess]
        BusinessResult<RapportTransfertDossier> ChargeRapportDeTraitement(string idTransfert);

        /// <summary>
        /// Charge la liste des informations stocké par le collaboratif sur les dossiers à partir d'une liste de code dossier.
        /// </summary>
        /// <param name="listeCodeDossier">liste de code dossier</param>
        /// <returns>Liste des dossiers</returns>
        [OperationContract]
        [AnonymousAccess]
        BusinessResult<List<DossierTransfert>> ChargerListeDossierTransfert(List<string> listeCodeDossier);

        /// <summary>
        /// Enregistre une liste d'informations pour le traitement des dossiers sur le collaboratif (utilisé pour l'intégration
        /// des dossiers transférés et les circuits)
        /// </summary>
        /// <param name="listeDossierTransfert">liste des dossiers</param>
        /// <returns>Succès ou échec. Aucune donnée en cas de succès</returns>
        [OperationContract]
        [AnonymousAccess]
        BusinessResult EnregistrerListeDossierTransfert(List<DossierTransfert> listeDossierTransfert);

        /// <summary>
        /// On stocke le résultat de l'intégration du dossier dans la base de registre pour que tout le monde puisse voir
        /// le résultat global des logs. Le message d'intégration est le résultat du retour de l'intégration de mise à jour ou
        /// du transfert de dossier. Cela dépend de l'appelant.
        /// </summary>
        /// <param name="rapport">rapport de traitement</param>
        /// <param name="typePoste">type du poste : bureau ou atelier</param>
        /// <param name="brIntegrationDossier">resultat de l'intégration du dossier</param>
        /// <param name="envoiDossierDemandePoste">Si on demande encore de l'envoi du dossier sur un poste atelier</param>
        /// <param name="envoiDossierDemandeBureau">Si on demande encore de l'envoi du dossier sur un poste bureau</param>
        /// <param name="envoiDossierDemandeAtelier">Si on demande encore de l'envoi du dossier sur un poste atelier</param>
        /// <returns>resultat de l'enregistrement dans la base</returns>
        [OperationContract]
        BusinessResult FinDeReceptionDossier(
            RapportTransfertDossier rapport,
            TransfPSEnum.TypePoste typePoste,
            BusinessResult brIntegrationDossier,
            bool envoiDossierDemandePoste,
            bool envoiDossierDemandeBureau,
            bool envoiDossierDemandeAtelier);

        /// <summary>
        /// Fournit l'emplacement d'une liste de dossiers.
        /// </summary>
        /// <param name="dossiers">liste de dossiers à rechercher</param>
        /// <param name="typeEmplacement">type emplacement</param>
        /// <returns>une liste contenant pour chaque dossier une classe BusinessResult&lt;CaracteristiquesServeur&gt;</returns>
        [OperationContract]
        List<BusinessResult<CaracteristiquesServeur>> FournirEmplacementListeDossier(List<string> dossiers, TransfPSEnum.TypeEmplacement typeEmplacement);

        /// <summary>
        /// Enregistre une information pour le traitement du dossier sur le collaboratif (utilisé pour l'intégration
        /// du dossier transféré et les circuits). On passe l'information à jour dans un format utilisble par le collaboratif.
        /// Ce qui évite à l'appelant d'avoir à savoir quel format pour le collaboratif.
        /// </summary>
        /// <param name="dossierTransfert">dossier</param>
        /// <returns>Succès ou échec. Aucune donnée en cas de succès</returns>
        [OperationContract]
        BusinessResult EnregistrerDossierTransfert(DossierTransfert dossierTransfert);

        /// <summary>
        /// Charge l'information stocké par le collaboratif sur le dossier à partir d'un code dossier.
        /// </summary>
        /// <param name="codeDossier">code dossier</param>
        /// <returns>dossier</returns>
        [OperationContract]
        BusinessResult<DossierTransfert> ChargerDossierTransfert(string codeDossier);

        /// <summary>
        /// Supprime une information pour le traitement du dossier sur le collaboratif (utilisé pour l'intégration
        /// du dossier transféré et les circuits). On passe l'information à jour dans un format utilisable par le collaboratif.
        /// Ce qui évite à l'appelant de savoir quel format pour le collaboratif.
        /// </summary>
        /// <param name="codeDossier">code dossier</param>
        /// <returns>Succès ou échec. Aucune donnée en cas de succès</returns>
        [OperationContract]
        BusinessResult SupprimerDossierTransfert(string codeDossier);


        /// <summary>
        /// Met à jour l'historique d'un traitement de Mise à Jour. La date est la date du serveur, pour éviter les soucis de décalages horaires.
        /// </summary>
        /// <param name="rapport">Rapport de traitement de Mise à jour.</param>
        /// <returns>Vrai si OK, Faux sinon</returns>
        [OperationContract]
        BusinessResult MajHistoriqueTransfertMAJ(RapportTransfertMAJ rapport);

        /// <summary>
        /// Vérifier si le fichier de rapport de traitement d'un dossier dans un transfert contient une ou des anomalies
        /// localiseer les anomalies : dans la partie sauvegarde ou dans l'installation
        /// </summary>
        /// <param name="codeDossier">code dossier</param>
        /// <param name="rapportPourMiseAJourEmplacement">Rapport des erreurs pour la mise à jour de l'emplacement (partie sauvegarde)</param>
        /// <param name="rapportPourIntegrationDossier">Rapport des erreurs pour l'intégration du dossier (partie installation)</param>
        /// <returns>retourne vrai si une ou des anomalies dans le rapport sinon faux</returns>
        [OperationContract]
        BusinessResult<bool> ExisteAnomaliesTransfertPS(string codeDossier, out RapportTransfertDossier rapportPourMiseAJourEmplacement, out RapportTransfertDossier rapportPourIntegrationDossier);

        /// <summary>
        /// Obtient le repertoire local de sauvegarde (on rajoute un sous répertoire aléatoire à la fin).
        /// </summary>
        /// <param name="sousRepertoireIntegrationAuto">Permet d'activer la gestion des repertoires caractère par caractère</param>
        /// <returns>Le repertoire chemin du repertoire de sauvegarde.</returns>
        [OperationContract]
        string ObtientRepertoireLocalDeSauvegarde(bool sousRepertoireIntegrationAuto);

        /// <summary>
        /// Obtient le répertoire local d'un dossier.
        /// </summary>
        /// <param name="codeDossier">code dossier</param>
        /// <returns>Le répertoire local du dossier, correctement formaté.</returns>
        [OperationContract]
        BusinessResult<string> ObtientRepertoireLocalDossier(string codeDossier);

        /// <summary>
        /// Créer une nouvelle mise à jour dans la table "TransfPS_MAJ".
        /// </summary>
        /// <param name="miseAJour">La mise à jour à créer</param>
        /// <returns>BusinessResult</returns>
        [OperationContract]
        BusinessResult CreationMiseAJour(MiseAJour miseAJour);

        /// <summary>
        /// Modifie une mise à jour
        /// </summary>
        /// <param name="miseAJour">La mise à jour à modifier</param>
        /// <returns>BusinessResult</returns>
        [OperationContract]
        BusinessResult ModifierMiseAJour(MiseAJour miseAJour);

        /// <summary>
        /// Modifie les mises à jours.
        /// </summary>
        /// <param name="listeModif">Liste des nouvelles mises à jours (créations ou modifications)</param>
        /// <param name="listeSupp">Liste des mises à jours a supprimée</param>
        /// <returns>BusinessResult</returns>
        [OperationContract]
        BusinessResult ModifierListeMiseAJourApresSuppression(List<string> listeModif, List<string> listeSupp);

        /// <summary>
        /// Charger la mise à jour depuis la table "TransfPS_MAJ".
        /// </summary>
        /// <param name="id">identifiant de la mise à jour</param>
        /// <returns>La mise à jour</returns>
        [OperationContract]
        BusinessResult<MiseAJour> ChargerMiseAJour(string id);

        /// <summary>
        /// Charge la liste des mise à jour par filtre.
        /// </summary>
        /// <param name="filtre">Filtre de mise à jour</param>
        /// <returns>Liste des mises à jour correspondantes aux filtres</returns>
        [OperationContract]
        BusinessResult<List<MiseAJour>> ChargerListeMiseAJourParFiltre(FiltreMiseAjour filtre);

        /// <summary>
        /// Charge la liste des mises à jour depuis la table "TransfPS_MAJ".
        /// </summary>
        /// <param name="listeId">Liste des identifiants</param>
        /// <returns>La liste des mise à jour avec les identifiants</returns>
        [OperationContract]
        BusinessResult<List<MiseAJour>> ChargerListeMiseAJour(List<string> listeId);

        /// <summary>
        /// Récupère l'activité du dossier actif sur base d'un ou plusieurs codes dossiers.
        /// </summary>
        /// <param name="codesDossier">codes dossiers.Si plusieurs, format attendu : code1,code2,..codeN</param>
        /// <param name="estEtalon">permet de spécifier s'il s'agit de dossiers etalons ou non.</param>
        /// <returns>Le code activité des codes dossiers passés en paramètre.
        /// Si au moins l'un des codes dossiers n'existe pas,
        /// on liste tous les codes dossiers en erreur dans la propriété message du BusinessResult. :
        /// format : "Dossiers XXX existent pas."
        /// Si les dossiers n'ont pas la même activité, on scinde les codes activité par des ";" :
        /// format : "code1;code2".</returns>
        [OperationContract]
        BusinessResult<InformationDossierBase> ChargerInformationDossierBase(string codesDossier, bool estEtalon);

        /// <summary>
        /// Charger les informations pour tous les dossiers de la BdR.
        /// </summary>
        /// <returns>dictionnaire d'informations sur les dossiers de la BdR sous la forme : Clé : code dossier, Valeur : information sur le dossier</returns>
        [OperationContract]
        BusinessResult<Dictionary<string, InformationDossierBase>> ChargerInformationsTousDossiersBase();

        /// <summary>
        /// Obtient un dossier à partir du code saisi
        /// </summary>
        /// <param name="codeDossier">code du dossier</param>
        /// <param name="libelleDossier">libellé du dossier</param>
        /// <returns>le dossier</returns>
        [OperationContract]
        BusinessResult<BellatroPark.Dossier> ChargerDossier(string codeDossier, out string libelleDossier);

        /// <summary>
        /// Modifie l'état d'un dossier
        /// </summary>
        /// <param name="codeDossier">code du dossier</param>
        /// <param name="etatDossier">état du dossier</param>
        /// <returns>BusinessResult</returns>
        [OperationContract]
        BusinessResult ModifieEtatDossier(string codeDossier, TransfPSCommonEnum.TypeDossierTransfert etatDossier);

        /// <summary>
        /// Obtenir la liste des informations sur les dossiers présents sur le serveur.
        /// </summary>
        /// <param name="filtre">Filtre des dossiers</param>
        /// <param name="dossierPresent">si la présence du dossier doit être vérifiée (en persistant sur la base si la présence a changé)</param>
        /// <param name="infosDemandesTravaux">si nécessaire de charger les infos des demandes de travaux</param>
        /// <param name="infosEmplacement">si nécessaire de charger l'emplacement des dossiers</param>
        /// <param name="infosSiteAffect">si nécessaire de charger les sites d'affectation des dossiers pour les collaborateurs</param>
        /// <returns>Liste des informations des dossiers</returns>
        [OperationContract]
        BusinessResult<List<InformationDossierServeur>> ObtenirListeInformationDossierServeur(
            FiltreTransfPSDossier filtre, bool dossierPresent, bool infosDemandesTravaux, bool infosEmplacement, bool infosSiteAffect);

        /// <summary>
        /// Obtenir la liste des informations sur les dossiers présents en local, c'est à dire sur le CO de ce poste. 
        /// </summary>
        /// <param name="filtre">Filtre sur les dossiers voulus.</param>
        /// <returns>Informations des dossiers locaux.</returns>
        [OperationContract]
        BusinessResult<List<InformationDossierLocal>> ObtenirListeInformationDossierLocal(FiltreTransfPSDossier filtre);

        /// <summary>
        /// Filtre les dossiers à synchroniser avec la version E et sans succédé
        /// </summary>
        /// <param name="entreprises">liste des dossiers avec leur état</param>
        /// <returns>Liste des dossiers correspondant aux critériens</returns>
        [OperationContract]
        BusinessResult<List<GI_Extr.Tiers.ClientChoixEntrepriseV1>> FiltrerListeDossierParVersion(List<GI_Extr.Tiers.ClientChoixEntrepriseV1> entreprises);

        /// <summary>
        /// Obtenir la liste des codes dossiers gérée par un serveur, via NASCOL.
        /// </summary>
        /// <param name="nomServeur">Nom du serveur</param>
        /// <returns>Liste des codes dossiers gérés.</returns>
        [OperationContract]
        BusinessResult<List<string>> ObtenirListeDossierPourNomServeur(string nomServeur);

        /// <summary>
        /// Obtenir la liste des codes collaborateurs sous forme d'une chaine de caractere.
        /// </summary>
        /// <param name="nomServeur">Nom du serveur</param>
        /// <returns>Liste des codes collaborateurs sous forme : XXX,XXX,XXX,</returns>
        [OperationContract]
        BusinessResult<List<string>> ObtenirListeCollaPourNomServeur(string nomServeur);

        /// <summary>
        /// Vérification de la présence d'un serveur 
        /// </summary>
        /// <param name="serveur">Le serveur</param>
        /// <returns>Un BusinessResult</returns>
        [OperationContract]
        BusinessResult VerifierExistenceServeur(TransfPSPrm.ServeurTransfert serveur);

        /// <summary>
        /// Charge tous les historiques d'une mise à jour donnée.
        /// </summary>
        /// <param name="idMiseAJour">id de la mise à jour voulue.</param>
        /// <returns>Liste d'historiques de la mise à jour</returns>
        [OperationContract]
        BusinessResult<List<HistoMiseAJour>> ChargerListeHistoriqueMiseAJour(string idMiseAJour);

        /// <summary>
        /// Charge un historique d'une mise à jour donnée.
        /// </summary>
        /// <param name="id">id de la mise à jour voulue.</param>
        /// <param name="dateTransfert">Date d integration a rechercher dans l'historique </param>
        /// <returns>Liste d'historiques de la mise à jour</returns>
        [OperationContract]
        BusinessResult<HistoMiseAJour> ChargerHistoriqueMiseAJour(string id, DateTime dateTransfert);

        /// <summary>
        ///  Charger la liste des derniers rapports de traitement en fonction de la liste des codes dossiers
        /// </summary>
        /// <param name="listeCodeDossier">liste de code dossier</param>
        /// <param name="comment">comment le rapport a été généré, numéro de ligne plus nom de la fonction, ou autre, pour savoir d'où il vient. </param>
        /// <returns>liste des derniers rapports de traitement par code dossier.</returns>
        [OperationContract]
        BusinessResult<Dictionary<string, RapportTransfertDossier>> DonnerListeDernierRapportTraitement(List<string> listeCodeDossier, string comment);

        /// <summary>
        /// Supprime la mise à jour de la base de registre.
        /// </summary>
        /// <param name="idMiseAJour">id de la mise à jour à supprimer.</param>
        /// <returns>Succès ou détail de l'erreur.</returns>
        [OperationContract]
        BusinessResult SupprimerMiseAJour(string idMiseAJour);

        /// <summary>
        /// Supprime physiquement les fichiers de la mise à jour passé en paramètre.
        /// </summary>
        /// <param name="cheminMiseAjour">chemin de la mise à jour</param>
        /// <param name="nomFichier">nom du ficher à supprimer</param>
        [OperationContract]
        void SupprimerPhysiquementMiseAJour(string cheminMiseAjour, string nomFichier);

        /// <summary>
        /// Obtenir la date du fichier distant le plus récent.
        /// </summary>
        /// <returns>Date du fichier distant le plus récent.</returns>
        [OperationContract]
        BusinessResult<DateTime?> ObtenirDateFichierDistantMax();

        /// <summary>
        /// Charger la correspondance du dossier avec son emplacement dossier.
        /// Le dossier doit avoir au moins un transfert pour avoir son emplacement.
        /// </summary>
        /// <param name="codeDossiers">Les codes dossiers dont on demande les correspondances.</param>
        /// <returns>Dictionnaire associant le code dossier à son emplacement. La valeur est null si le dossier n'a pas d'emplacement.</returns>
        [OperationContract]
        BusinessResult<Dictionary<string, EmplacementDossier>> ChargerCorrespDossierEmplacementDossier(IEnumerable<string> codeDossiers);

        /// <summary>
        /// Obtient la date des derniers transferts OriginalPS d'une liste de code dossier.
        /// </summary>
        /// <param name="codesDossiers">liste de codes dossiers</param>
        /// <returns>Le dictionnaire associant le code dossier à son emplacement.</returns>
        [OperationContract]
        BusinessResult<Dictionary<string, DateTime>> ObtientdateDernierTransfertOriginal(IEnumerable<string> codesDossiers);

        /// <summary>
        /// Effectue l'intégration des données d'une mise à jour.
        /// </summary>
        /// <param name="serveur">Serveur temporaire auquel l'intégration va envoyer un rapport de format <see cref="RapportTransfertMAJ"/></param>
        /// <param name="nomPosteAppelant">Nom du poste où l'appel de cette méthode a lieu, possiblement sur un autre serveur.</param>
        /// <param name="miseAJourAIntegrer">La mise à jour à intégrer.</param>
        /// <param name="modeStockageCollab">Mode de stockage des collaborateurs utilisés sur le poste</param>
        /// <returns>Un historique propre aux résultats si l'intégration a eu lieu, ou un historique vide en cas d'échec.</returns>
        [OperationContract]
        BusinessResult<HistoMiseAJour> IntegrationMiseAJour(
            TransfPSPrm.ServeurTransfert serveur,
            string nomPosteAppelant,
            MiseAJour miseAJourAIntegrer,
            TransfPSEnum.ModeStockageCollab modeStockageCollab);
        #endregion
    }
}
