namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions
{
    using System;
    using System.Collections.Generic;
    using System.ServiceModel;

    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Enumerations;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Enumerations;
    using Lanlavik.Data;
    using Lanlavik.ServiceModel;

    /// <summary>
    /// Service du processus révision
    /// </summary>
    [ServiceContract]
    [StandardFaults]
    public interface IRevisionService : IServiceBase
    {
        /// <summary>
        /// Charger la liste des tables DictionnaireACalculer potentiellement absente des feuillets de travail
        /// </summary>
        /// <param name="dossierId">Id du dossier en cours</param>
        /// <param name="periodeId">Id de la période en cours</param>
        /// <returns>la liste des tables DictionnaireACalculer</returns>
        [OperationContract]
        BusinessResult<List<string>> ChargerListeDictionnaireACalculer(Guid dossierId, Guid periodeId);
        
        /// <summary>
        /// Charger la liste des cle avec le code critère manquant dans les feuillets
        /// </summary>
        /// <param name="dossierId">Id du dossier en cours</param>
        /// <param name="periodeId">Id de la période en cours</param>
        /// <returns>la liste des cle avec le code critère manquant dans les feuillets</returns>
        [OperationContract]
        BusinessResult<List<FeuilTrvEdiInfoCle>> ChargerFeuilTrvEdiCritereAbsent(Guid dossierId, Guid periodeId);

        /// <summary>
        /// Charger le classeur d'une branche
        /// </summary>
        /// <param name="dossierId">Id du dossier en cours</param>
        /// <param name="periodeId">Id période en cours</param>
        /// <param name="brancheId">Id de la branche dont on veut obtenit le classeur</param>
        /// <returns>le classeur</returns>
        [OperationContract]
        BusinessResult<byte[]> ChargerClasseur(Guid dossierId, Guid periodeId, Guid brancheId);
                
        /// <summary>
        /// Charger la liste des feuillets correspondant aux cycles de l'association en cours
        /// </summary>
        /// <param name="periodeId">Id de la période en cours</param>
        /// <param name="dossierId">Id du dossier en cours</param>
        /// <returns>Liste des feuillets</returns>
        [OperationContract]
        BusinessResult<List<FeuilTrvDossierLookupEntite>> ChargerFeuillesPourLookup(Guid periodeId, Guid dossierId);

        /// <summary>
        /// Permet de vérifier si l'écriture est lié au feuillet en revision
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier</param>
        /// <param name="periodeId">Identifiant de la période</param>
        /// <param name="ecritureId">Identifiant de l'écriture </param>
        /// <returns>retourne true s'il l'écriture est en revision</returns>
        [OperationContract]
        BusinessResult<bool> VerifierLienEcritureEnRevision(Guid dossierId, Guid periodeId, Guid ecritureId);

        /// <summary>
        /// Charger le code de l'association
        /// </summary>
        /// <param name="dossierId">Identifiant Dossier</param>
        /// <param name="periodeId">Identifiant Période</param>
        /// <param name="estPeriodeRenseignee">Si la période est renseigné</param>
        /// <returns>retourne le code de l'association</returns>
        [OperationContract]
        BusinessResult<string> ChargerCodeProgTrvPerio(Guid dossierId, Guid periodeId, bool estPeriodeRenseignee);

        /// <summary>
        /// Charger la liste des cycles associés à l'association sur le dossier et la période envoyés en paramètres
        /// </summary>
        /// <param name="dossierId">Identifiant du dossieir</param>
        /// <param name="periodeId">Identifiant de la période</param>
        /// <returns>retourne la liste des cycles associés</returns>
        [OperationContract]
        BusinessResult<List<ProgTrvPerioBranche>> ChargerListeCycleProgTrvAssocieDossier(Guid dossierId, Guid periodeId);

        /// <summary>
        /// Permet de charger les informations de base de la feuille de travail
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier</param>
        /// <param name="periodeId">Identifiant de la période</param>
        /// <param name="brancheId">Identifiant de la branche</param>
        /// <returns>retourne l'objet ProgTrvPerioBranche</returns>
        [OperationContract]
        BusinessResult<ProgTrvPerioBranche> ChargerProgTrvPerioBranche(Guid dossierId, Guid periodeId, Guid brancheId);

        /// <summary>
        /// Permet de charger les informations de base de la feuille de travail de la période - 1
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier</param>
        /// <param name="periodePId">Identiiant de la période P</param>
        /// <param name="periodePMoins1Id">Identifiant de la période P-1</param>
        /// <param name="idFonctionnelBranche">Identifiant fonctionnel de la branche</param>
        /// <returns>retourne l'objet ProgTrvPerioBranche</returns>
        [OperationContract]
        BusinessResult<ProgTrvPerioBranche> ChargerProgTrvPerioBranchePMoins1(Guid dossierId, Guid periodePId, Guid periodePMoins1Id, Guid idFonctionnelBranche);

        /// <summary>
        /// Permet de charger la liste des commentaires des branches à l'aide de l'id fonctionnel de la branche
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier</param>
        /// <param name="periodeId">Identifiant de la période</param>
        /// <param name="idFonctionnelBranche">Identifiant fonctionnel de la branche</param>
        /// <param name="typeCommentaire">Le type de commentaire attendu</param>
        /// <returns>retourne l'objet ProgTrvPerioBranche</returns>
        [OperationContract]
        BusinessResult<List<ProgTrvPerioBrancheCommentaire>> ChargerListeCommentairePerioBrancheParIdFonctionnelBranche(Guid dossierId, Guid periodeId, Guid idFonctionnelBranche, TypeCommentaireAttendu typeCommentaire);

        /// <summary>
        /// Permet de charger les informations de base de la feuille de travail de la période précédente correspondant à l'id sélectionnée
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier</param>
        /// <param name="periodeId">Identifiant de la période</param>
        /// <param name="idFonctionnel">Identifiant fonctionnel de la branche</param>
        /// <param name="estFTDemande">Si l'on demande le fonctionnel de la FT</param>
        /// <returns>retourne l'objet ProgTrvPerioBranche</returns>
        [OperationContract]
        BusinessResult<ProgTrvPerioBranche> ChargerProgTrvPerioBrancheDepuisIdFonctionnel(Guid dossierId, Guid periodeId, Guid idFonctionnel, bool estFTDemande);

        /// <summary>
        /// Permet de charger le niveau d'accès révision du collaborateur
        /// </summary>
        /// <param name="idColla">Id du collaborateur en cours</param>
        /// <returns>le niveau d'accès</returns>
        [OperationContract]
        BusinessResult<int?> ChargerNiveauAccesRevisionUtilisateur(Guid idColla);

        /// <summary>
        /// Permet de savoir si une association existe
        /// </summary>
        /// <param name="dossierId">Id du dossier</param>
        /// <param name="periodeId">Id de la période</param>
        /// <returns>retourne false si l'ensemble des valeurs est à null, true sinon</returns>
        [OperationContract]
        BusinessResult<bool> VerifierExistenceProgTrvPerio(Guid dossierId, Guid periodeId);

        /// <summary>
        /// Charger un CptPerioVisa sur le dossier, période, compte, type de visa envoyés en paramètres
        /// </summary>
        /// <param name="dossierId">Identifiant du dossieir</param>
        /// <param name="compteId">Identifiant du compte</param>
        /// <param name="periodeId">Identifiant de la période</param>
        /// <param name="typeVisa">type de visa</param>
        /// <returns>retourne l'objet CptPerioVisa</returns>
        [OperationContract]
        BusinessResult<CptPerioVisa> ChargerCptPerioVisa(Guid dossierId, Guid compteId, Guid periodeId, TypeVisa typeVisa);

        /// <summary>
        /// Charger la liste des CptPerioVisa sur le dossier, période et compte envoyés en paramètres
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier</param>
        /// <param name="compteId">Identifiant du compte</param>
        /// <param name="periodeId">Identifiant de la période</param>
        /// <returns>retourne la liste des objets CptPerioVisa</returns>
        [OperationContract]
        BusinessResult<List<CptPerioVisa>> ChargerListeCptPerioVisa(Guid dossierId, Guid compteId, Guid periodeId);

        /// <summary>
        /// Permet de charger le prog trv perio avec le cycle toutes et la branche fonctionnelle correspondant aux paramètres envoyés
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier</param>
        /// <param name="periodeId">Identifiant de la période</param>
        /// <returns>retourne l'objet ProgTrvPerio</returns>
        [OperationContract]
        BusinessResult<ProgTrvPerio> ChargerProgTrvPerioCycle(Guid dossierId, Guid periodeId);

        /// <summary>
        /// Demander l'id fonctionnel d'une branche d'un prg trv perio consultation
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier</param>
        /// <param name="periodeId">Identifiant de la période</param>
        /// <param name="idTechnique">Id technique de la branche dont on veut l'id fonctionnel</param>
        /// <returns>l'id fonctionnel</returns>
        [OperationContract]
        BusinessResult<Guid?> DonnerIdFonctionnelBranchePerioConsultation(Guid dossierId, Guid periodeId, Guid idTechnique);

        /// <summary>
        /// Permet de charger la liste des programmes de travail liés à des associations
        /// </summary>
        /// <param name="dossierEnTest">Dossier en test</param>
        /// <param name="perimetreUtilisateurCourant">Le périmètre utilisateur courant</param>
        /// <returns>retourne la liste d'objet VersionPrgTrvAsso</returns>
        [OperationContract]
        BusinessResult<List<VersionPrgTrvAsso>> ChargerProgTrvAssociables(bool dossierEnTest, Guid perimetreUtilisateurCourant);

        /// <summary>
        /// Permet de charger l'id de la version du programme de travail associé dans les paramètres ou sur le dossier
        /// </summary>
        /// <param name="domaineId">Id du domaine</param>
        /// <param name="dossierId">Identifiant du dossier</param>
        /// <param name="periodeId">Identifiant de la période</param>
        /// <returns>retourne si il existe un objet VersionPrgTrvAsso dans les paramètres ou sur le dossier</returns>
        [OperationContract]
        BusinessResult<Guid?> ChargerVersionPrgTrvDefaut(int domaineId, Guid dossierId, Guid periodeId);

        /// <summary>
        /// Permet de charger l'association correspondant aux paramètres envoyés
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier</param>
        /// <param name="periodeId">Identifiant de la période</param>
        /// <returns>retourne l'objet VersionPrgTrv</returns>
        [OperationContract]
        BusinessResult<VersionPrgTrvAsso> ChargerVersionPrgTrvAssocie(Guid dossierId, Guid periodeId);
        
        /// <summary>
        /// Vérfier s'il existe des ProgTrvPerioBranche avec Actif=True à partir des IDs
        /// </summary>
        /// <param name="dossierId">Id du dossier</param>
        /// <param name="periodeId">Id de la période </param>
        /// <returns>False ou True</returns>
        [OperationContract]
        BusinessResult<bool> VerifierProgTrvActif(Guid dossierId, Guid periodeId);

        /// <summary>
        /// Récupérer les branches tout viser de FT
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier</param>
        /// <param name="periodeIdSituation">Identifiant de la période de la situation</param>
        /// <param name="periodeId">Identifiant de la période de la balance</param>
        /// <param name="dtDeb">Identifiant de la période de la balance</param>
        /// <param name="dtFin">Identifiant de la période de la balance</param>
        /// <param name="tailleNumeroCompte">Taille du numéro de compte</param>
        /// <param name="listeProgTrvPerioBrancheIntervCpt">Liste des ProgTrvPerioBrancheIntervCpt</param>
        /// <returns>La liste des ProgTrvPerioBranche true pour les FT Tout viser sinon false</returns>
        [OperationContract]
        BusinessResult<Dictionary<Guid, bool>> ProgTrvPerioBrancheIntervCptToutVise(Guid dossierId, Guid? periodeIdSituation, Guid periodeId, DateTime? dtDeb, DateTime? dtFin, int tailleNumeroCompte, List<ProgTrvPerioBrancheIntervCpt> listeProgTrvPerioBrancheIntervCpt);

        /// <summary>
        /// Charger les informations pour la consultation des écritures directement depuis l'aide en ligne de la FT
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier</param>
        /// <param name="periodeId">Identifiant de la période</param>
        /// <param name="brancheId">Identifiant de la branche</param>
        /// <returns>Les informations pour la consultation</returns>
        [OperationContract]
        BusinessResult<InfosFeuilTrvConsultationAide> ChargerInfosFeuilTrvConsultationAide(Guid dossierId, Guid periodeId, Guid brancheId);

        /// <summary>
        /// Charger les informations nécessaires à partir du dossier et de la période pour les récupérer dans la consultation des écritures afin de l'éto
        /// </summary>
        /// <param name="dossierId">L'id du dossier</param>
        /// <param name="periodeId">L'id de la période</param>
        /// <returns>Les informations de révision</returns>
        [OperationContract]
        BusinessResult<InfoRevisionPourBalance> ChargerInfoRevisionPourBalance(Guid dossierId, Guid periodeId);

        /// <summary>
        /// Charger les comptes visé mais avec un visa différent de TVA pour chaque branche du dossier sélectionné sur la période sélectionnée
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier</param>
        /// <param name="periodeId">Identifiant de la période</param>
        /// <returns>Le dico contenant les comptes visés pour chaque branche de la période</returns>
        [OperationContract]
        BusinessResult<Dictionary<Guid, List<CptPerioVisa>>> ChargerDicoListeCptPerioVisa(Guid dossierId, Guid periodeId);

        /// <summary>
        /// Modifier une branche de feuilles de travail
        /// </summary>
        /// <param name="feuilTrv">Feuille de travail</param>
        /// <param name="libelleFeuille">Libellé feuille</param>
        /// <param name="estSpecifiquePeriode">Specifique à une période ou sur le dossier</param>
        /// <returns>Résultat de la modification</returns>
        [OperationContract]
        BusinessResult ModifierProgTrvPerioBrancheFeuilTrv(ProgTrvPerioBrancheFeuilTrv feuilTrv, string libelleFeuille, bool estSpecifiquePeriode);

        /// <summary>
        /// Ajout une branche de feuilles de travail
        /// </summary>
        /// <param name="branche">Branche</param>
        /// <returns>Résultat de l'ajout</returns>
        [OperationContract]
        BusinessResult AjouterProgTrvPerioBranche(ProgTrvPerioBranche branche);

        /// <summary>
        /// Enregistrer le visa d'un compte
        /// </summary>
        /// <param name="visa">CptPerioVisa concerné</param>
        /// <returns>résultat de l'enregistrement</returns>
        [OperationContract]
        BusinessResult EnregistrerCptPerioVisa(CptPerioVisa visa);

        /// <summary>
        /// Enregistrer le visa des comptes fournis en paramètre
        /// </summary>
        /// <param name="listeVisa">Liste des CptPerioVisa concernés</param>
        /// <returns>résultat de l'enregistrement</returns>
        [OperationContract]
        BusinessResult EnregistrerListeCptPerioVisa(List<CptPerioVisa> listeVisa);

        /// <summary>
        /// Devise la liste de comptes fournis en paramètre avec l'origine de visa EnRetard
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier</param>
        /// <param name="periodeId">Identifiant de la période</param>
        /// <param name="listeCompteId">Liste des identifiants des comptes à déviser</param>
        /// <returns>Retourne le résultat du déviser</returns>
        [OperationContract]
        BusinessResult<bool> DeviserSupervisaListeCompte(Guid dossierId, Guid periodeId, List<Guid> listeCompteId);        

        /// <summary>
        /// Devise la liste des comptes fournis en paramètre
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier</param>
        /// <param name="periodeId">Identifiant de la période</param>
        /// <param name="listeCompteId">Liste des identifiants des comptes à déviser</param>
        /// <param name="origine">L'origine de viser TVA sur la ligne</param>
        /// <returns>Retourne le résultat du déviser</returns>
        [OperationContract]
        BusinessResult<bool> DeviserListeCompte(Guid dossierId, Guid periodeId, List<Guid> listeCompteId, OrigineVisa origine);

        /// <summary>
        /// Enregistre le visa pour les comptes CentraNonMvt
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier</param>
        /// <param name="periodeId">Identifiant de la période</param>
        /// <param name="typeVisa">Le type de visa</param>
        /// <param name="etatAttenduVisa">L etat de visa attendu</param>
        /// <param name="utilisateurCourant">le collaborateur courant</param>
        /// <returns>Retourne le résultat de l'opération</returns>
        [OperationContract]
        BusinessResult EnregistrerVisaCptCentraNonMvt(Guid dossierId, Guid periodeId, TypeVisa typeVisa, EtatVisa? etatAttenduVisa, String utilisateurCourant);

        /// <summary>
        /// Enregistrer l'association des programmes sur la période envoyée en paramètres
        /// </summary>
        /// <param name="prgTrvPerio">Objet contenant les informations du programme de travail à lier</param>
        /// <returns>Résultat d'enregistrement</returns>
        [OperationContract]
        BusinessResult EnregistrerAssocPrgTrv(ProgTrvPerio prgTrvPerio);

        /// <summary>
        /// Enregistrer la liste des ProgTrvPerioBrancheReponse sur la période en cours
        /// </summary>
        /// <param name="listeReponse">Liste d'objets à enregistrer</param>
        /// <returns>Résultat d'enregistrement</returns>
        [OperationContract]
        BusinessResult EnregistrerListeProgTrvPerioBrancheReponse(List<ProgTrvPerioBrancheReponse> listeReponse);
        
        /// <summary>
        /// Modifier une branche de programme de travail perio sur le dossier, le domaine et la période envoyés
        /// </summary>
        /// <param name="domaineId">Identifiant du domaine</param>
        /// <param name="dossierId">Identifiant du dossier</param>
        /// <param name="periodeId">Identifiant de la période</param>
        /// <param name="brancheIdFonctionnel">Identifiant fonctionnel de la branche</param>
        /// <param name="code">Nouveau code</param>
        /// <param name="libelle">Nouveau libelle</param>
        /// <param name="estSpecifiqueExo">Modification spécifique à la période ou sur le dossier</param>
        /// <returns>Retourne le résultat de la modification</returns>
        [OperationContract]
        BusinessResult ModifierProgTrvPerioBranche(int domaineId, Guid dossierId, Guid periodeId, Guid brancheIdFonctionnel, string code, string libelle, bool estSpecifiqueExo);
        
        /// <summary>
        /// Désenregistrer une association à une période pour un dossier donné
        /// </summary>
        /// <param name="domaineId">Identifiant du domaine</param>
        /// <param name="dossierId">Identifiant du dossier</param>
        /// <param name="periodeId">Identifiant de la période</param>
        /// <returns>Résultat d'enregistrement</returns>
        [OperationContract]
        BusinessResult SupprimerAssocPrgTrv(int domaineId, Guid dossierId, Guid periodeId);

        /// <summary>
        /// Désassocier les ProgTrvPerioBrancheFeuilTrv et les IdAssocFT
        /// </summary>
        /// <param name="domaineId">Id du domaine</param>
        /// <param name="dossierId">Id du dossier</param>
        /// <param name="ecritureId">Id de l'ecriture</param>
        /// <returns>retourne le résultat de la suppression IdFt</returns>
        [OperationContract]
        BusinessResult SupprimerAssocProgTrvBrancheFTEcriture(int domaineId, Guid dossierId, Guid ecritureId);

        /// <summary>
        /// Retourner les comptes qui possedent un intervalle
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier</param>
        /// <param name="periodeId">Identifiant de la période</param>
        /// <param name="idFonctBranche">Identiifiant de la branche fonctionnelle</param>
        /// <returns>Les comptes avec intervalle</returns>
        [OperationContract]
        BusinessResult<bool> PossedeIntervalleCompte(Guid dossierId, Guid periodeId, Guid idFonctBranche);

        /// <summary>
        /// Vérifier si le code de la feuille de travail existe ou pas.
        /// </summary>
        /// <param name="periodeId">Identifiant de la période</param>
        /// <param name="dossierId">Identifiant du dossier</param>
        /// <param name="codeFeuil">Code de la feuille de travail</param>
        /// <returns>Existe ou pas le code de la feuille de travail</returns>
        [OperationContract]
        BusinessResult<bool> VerifierExisteCodeFeuilTrv(Guid periodeId, Guid dossierId, string codeFeuil);

        /// <summary>
        /// Ajouter le commentaire pour la modale de commentaire des périodes
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier</param>
        /// <param name="periodeId">Identifiant de la période</param>
        /// <param name="idFonctionnelBranche">Identifiant fonctionnel de la branche</param>
        /// <param name="typeCommentaire">Le type de commentaire attendu</param>
        /// <param name="listeCommentaireBrancheAEnregistrer">liste des prog branche</param>
        /// <returns>Retourne le résultat de l'opération</returns>
        [OperationContract]
        BusinessResult EnregistrerListeCommentairePourModaleComPeriode(Guid dossierId, Guid periodeId, Guid idFonctionnelBranche, TypeCommentaireAttendu typeCommentaire, List<ProgTrvPerioBrancheCommentaire> listeCommentaireBrancheAEnregistrer);

        /// <summary>
        /// Reporter le dossier de travail
        /// </summary>
        /// <param name="conteneurParametreReportDossierTravail">Paramètres du report du dossier de travail</param>
        /// <returns>Retourne le résultat du report</returns>
        [OperationContract]
        BusinessResult ReporterDossierTravail(ConteneurReportDossierTravail conteneurParametreReportDossierTravail);

        /// <summary>
        /// Vérifier si il y a la assoc contient supervisa
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier</param>
        /// <param name="periodeId">Identifiant de la période</param>
        /// <returns>Retourne la réponse</returns>
        [OperationContract]
        BusinessResult<bool> AssoContientSupervisa(Guid dossierId, Guid periodeId);
    }
}
