using Lanlavik.Data;
using Lanlavik.Resources;

namespace Lanlavik.Compta.Common.LibrairiesTechniques.RapportsTraitements.Enumerations
{
    /// <summary>
    /// Liste des traitements
    /// </summary>
    public enum EnumTreatmentType
    {
        /// <summary>
        /// The second argument of each description is a separate number from the enum value. Here
        /// Tous is 0 while its described number is -1, so never convert one into the other.
        /// </summary>
        [EnumValueDescription("ReferenceResources.CO_COMMUN.TreatmentType.Tous", -1)]
        Tous = 0,

        /// <summary>
        /// Type pour le traitement d'actualisation de l'étalon
        /// </summary>
        [EnumValueDescription("ReferenceResources.CO_COMMUN.TreatmentType.ActualisationEtalon", 16)]
        ActualisationEtalon = 1,

        /// <summary>
        /// Type pour le traitement d'actualisation dans le dossier utilisateur
        /// </summary>
        [EnumValueDescription("ReferenceResources.CO_COMMUN.TreatmentType.ActualisationUtilisateur", 17)]
        ActualisationUtilisateur = 2,

        /// <summary>
        /// Type pour le traitement d'annulation de cloture d'un exercice d'un comptabilité
        /// </summary>
        [EnumValueDescription("ReferenceResources.CO_COMMUN.TreatmentType.AnnulationCloture", 7)]
        AnnulationCloture = 3,

        /// <summary>
        /// Type pour le traitement de cloture d'un exercice
        /// </summary>
        [EnumValueDescription("ReferenceResources.CO_COMMUN.TreatmentType.Cloture", 6)]
        Cloture = 4,

        /// <summary>
        /// Type pour le traitement de diffusion de licence
        /// </summary>
        [EnumValueDescription("ReferenceResources.CO_COMMUN.TreatmentType.DiffusionLicence", 19)]
        DiffusionLicence = 5,

        /// <summary>
        /// Type pour le traitement de remontees
        /// </summary>
        [EnumValueDescription("ReferenceResources.CO_COMMUN.TreatmentType.DossiersRecepetion", 21)]
        Remontee = 6,

        /// <summary>
        /// Type pour le traitement de sauvegarde d'un dossier
        /// </summary>
        [EnumValueDescription("ReferenceResources.CO_COMMUN.TreatmentType.DossiersSauvegarde", 20)]
        Sauvegarde = 7,

        /// <summary>
        /// Type pour le traitement CYNEBEX
        /// </summary>
        [EnumValueDescription("ReferenceResources.CO_COMMUN.TreatmentType.EchangeCynebex", 9)]
        EchangeCynebexEnvoi = 8,

        /// <summary>
        /// Type pour le traitement CYNEBEX
        /// </summary>
        [EnumValueDescription("ReferenceResources.CO_COMMUN.TreatmentType.CynebexReception", 12)]
        EchangeCynebexReception = 9,

        /// <summary>
        /// Type pour le traitement d'échange
        /// </summary>
        [EnumValueDescription("ReferenceResources.CO_COMMUN.TreatmentType.EchangePrest", 8)]
        EchangePrestEnvoi = 10,

        /// <summary>
        /// Type pour le traitement d'échange
        /// </summary>
        [EnumValueDescription("ReferenceResources.CO_COMMUN.TreatmentType.EchangePrestReception", 0)]
        EchangePrestReception = 11,

        /// <summary>
        /// Type pour le traitement de fichier dématérialise
        /// </summary>
        [EnumValueDescription("ReferenceResources.CO_COMMUN.TreatmentType.FichierDematExport", 10)]
        FichierDematExport = 12,

        /// <summary>
        /// Type pour le traitement de fichier dématérialise
        /// </summary>
        [EnumValueDescription("ReferenceResources.CO_COMMUN.TreatmentType.FichierDematImport", 13)]
        FichierDematImport = 13,

        /// <summary>
        /// Type pour le traitement import du relevé bancaire
        /// </summary>
        [EnumValueDescription("ReferenceResources.CO_COMMUN.TreatmentType.ImportReleveBancaire", 5)]
        ImportReleveBancaire = 14,

        /// <summary>
        /// Type pour le traitement import de la situation
        /// </summary>
        [EnumValueDescription("ReferenceResources.CO_COMMUN.TreatmentType.ImportSituation", 11)]
        ImportSituation = 15,

        /// <summary>
        /// Type pour le traitement du chargement du dossier initial
        /// </summary>
        [EnumValueDescription("ReferenceResources.CO_COMMUN.TreatmentType.InitialisationDossier", 4)]
        InitialisationDossier = 16,

        /// <summary>
        /// Type pour le traitement des interfaces PC
        /// </summary>
        [EnumValueDescription("ReferenceResources.CO_COMMUN.TreatmentType.InterfacesPC", 15)]
        InterfacesPC = 18,

        /// <summary>
        /// Type pour le traitement CYNEBEX
        /// </summary>
        [EnumValueDescription("ReferenceResources.CO_COMMUN.TreatmentType.CynebexFactReception", 22)]
        CynebexFactReception = 19,

        /// <summary>
        /// Type pour le traitement modification d'exercice
        /// </summary>
        [EnumValueDescription("ReferenceResources.CO_COMMUN.TreatmentType.ModificationExercice", 14)]
        ModificationExercice = 20,

        /// <summary>
        /// Type pour le traitement modification de la longueur d'un compte
        /// </summary>
        [EnumValueDescription("ReferenceResources.CO_COMMUN.TreatmentType.ModificationLongueurCompte", 18)]
        ModificationLongueurCompte = 21,

        /// <summary>
        /// Type pour le traitement paramétrage de la revision remontée des postes
        /// </summary>
        [EnumValueDescription("ReferenceResources.CO_COMMUN.TreatmentType.ParametrageRevisionRemontee", 2)]
        ParametrageRevisionRemontee = 22,

        /// <summary>
        /// Type pour le traitement paramétrage de la revision sauvegarde des dossiers
        /// </summary>
        [EnumValueDescription("ReferenceResources.CO_COMMUN.TreatmentType.ParametrageRevisionDiffusion", 1)]
        ParametrageRevisionSauvegarde = 23,

        /// <summary>
        /// Type pour le traitement les transferts PS
        /// </summary>
        [EnumValueDescription("ReferenceResources.CO_COMMUN.TreatmentType.TransfertPosteServeur", 3)]
        TransfertPosteServeur = 24,

        /// <summary>
        /// Members from here on have no summary. Their resource key follows the same
        /// ReferenceResources.CO_COMMUN.TreatmentType prefix as the rest.
        /// </summary>
        [EnumValueDescription("ReferenceResources.CO_COMMUN.TreatmentType.HarmonisationDossier", 23)]
        HarmonisationDossier = 25,

        [EnumValueDescription("ReferenceResources.CO_COMMUN.TreatmentType.InterfaceEntreeEcriture", 24)]
        InterfaceEcriture = 26,

        [EnumValueDescription("ReferenceResources.CO_COMMUN.TreatmentType.HarmonisationANouveaux", 25)]
        HarmonisationANouveaux = 27,

        [EnumValueDescription("ReferenceResources.CO_COMMUN.TreatmentType.HistorisationBalanceDephasee", 26)]
        HistorisationBalanceDephasee = 28,

        [EnumValueDescription("ReferenceResources.CO_COMMUN.TreatmentType.SupportDossier", 27)]
        SupportDossier = 29,

        /// <summary>
        /// From EchangeSynchroEnvoi the described number equals the enum value (30, 31, 32), but
        /// this does not hold for the members that follow it.
        /// </summary>
        [EnumValueDescription("ReferenceResources.CO_COMMUN.TreatmentType.EchangeSynchroEnvoi", 30)]
        EchangeSynchroEnvoi = 30,

        [EnumValueDescription("ReferenceResources.CO_COMMUN.TreatmentType.EchangeSynchroReception", 31)]
        EchangeSynchroReception = 31,

        [EnumValueDescription("ReferenceResources.CO_COMMUN.TreatmentType.ImportMultiReleveBancaire", 32)]
        ImportMultiReleveBancaire = 32,

        [EnumValueDescription("ReferenceResources.CO_COMMUN.TreatmentType.CtrlCoherenceDonnees", 28)]
        CtrlCoherenceDonnees = 33,

        [EnumValueDescription("ReferenceResources.CO_COMMUN.TreatmentType.ImportParametrable", 33)]
        ImportParametrable = 34,

        [EnumValueDescription("ReferenceResources.CO_COMMUN.TreatmentType.RemonteeEtatForme", 34)]
        RemonteeEtatForme = 35,

        [EnumValueDescription("ReferenceResources.CO_COMMUN.TreatmentType.SauvegardeEtatForme", 35)]
        SauvegardeEtatForme = 36,

        /// <summary>
        /// Type pour le traitement de synchro envoi d'un fichier
        /// </summary>
        [EnumValueDescription("ReferenceResources.CO_COMMUN.TreatmentType.SynchroEnvoiFichier", 36)]
        SynchroEnvoiFichier = 37,

        /// <summary>
        /// Type pour le traitement de synchro réception d'un fichier
        /// </summary>
        [EnumValueDescription("ReferenceResources.CO_COMMUN.TreatmentType.SynchroReceptionFichier", 37)]
        SynchroReceptionFichier = 38,

        /// <summary>
        /// Type pour le traitement de publication des états & formes
        /// </summary>
        [EnumValueDescription("ReferenceResources.CO_COMMUN.TreatmentType.PublicationFichiers", 39)]
        PublicationFichiers = 40,

        /// <summary>
        /// ValidationDefinitiveEcritures = 39 is declared after PublicationFichiers = 40.
        /// Declaration order therefore does not match numeric order, so sorting by value gives a
        /// different sequence than source order.
        /// </summary>
        [EnumValueDescription("ReferenceResources.CO_COMMUN.TreatmentType.ValidationDefinitiveEcritures", 38)]
        ValidationDefinitiveEcritures = 39,
        
        /// <summary>
        /// Enum value 41 pairs with described number 40, and MigrationFormes = 42 pairs with 41.
        /// New members must check both series for clashes.
        /// </summary>
        [EnumValueDescription("ReferenceResources.CO_COMMUN.TreatmentType.TachePlanifieeSynchroCollaboratif", 40)]
        TachePlanifieeSynchroCollaboratif = 41,

        /// <summary>
        /// Type pour les tâches de fond initié via la modale avancement des tâches en fond
        /// </summary>
        [EnumValueDescription("ReferenceResources.IP.TreatmentTypeResources.Task", ResourcesSource.Xml, 8001)]
        TacheFond = 8001,
        
        /// <summary>
        /// Type pour le traitement de migration des formes
        /// </summary>
        [EnumValueDescription("ReferenceResources.CO_COMMUN.TreatmentType.MigrationFormes", 41)]
        MigrationFormes = 42,

        /// <summary>
        /// Type pour le traitement de migration des états
        /// </summary>
        [EnumValueDescription("ReferenceResources.CO_COMMUN.TreatmentType.MigrationEtats", 42)]
        MigrationEtats = 43,

        /// <summary>
        /// Type pour le traitement d'import des tableaux de bord
        /// </summary>
        [EnumValueDescription("ReferenceResources.CO_COMMUN.TreatmentType.ImportTbBord", 43)]
        ImportTbBord = 44,

        [EnumValueDescription("ReferenceResources.CO_COMMUN.TreatmentType.MigrationIsabanq", 44)]
        MigrationIsabanq = 45,

        /// <summary>
        /// Enum values 46 to 48 are not assigned, while the described numbers continue without a
        /// gap (45, 46, 47). The two series therefore drift apart at this point.
        /// </summary>
        [EnumValueDescription("ReferenceResources.CO_COMMUN.TreatmentType.PublicationVersElreNex", 45)]
        PublicationVersElreNex = 49,

        [EnumValueDescription("ReferenceResources.CO_COMMUN.TreatmentType.MigrationGEF", 46)]
        MigrationGEF = 50,

        [EnumValueDescription("ReferenceResources.CO_COMMUN.TreatmentType.IntegrationDexDepuisElreNex", 47)]
        IntegrationDexDepuisElreNex = 51,

        [EnumValueDescription("ReferenceResources.CO_COMMUN.TreatmentType.GenerationEdi", 48)]
        GenerationEDI = 52,

        [EnumValueDescription("ReferenceResources.CO_COMMUN.TreatmentType.MigrationImmobilisationsWeb", 49)]
        MigrationImmobilisationsWeb = 53,

        [EnumValueDescription("ReferenceResources.CO_COMMUN.TreatmentType.SuppressionExerciceClos", 50)]
        SuppressionExerciceClos = 54,

        [EnumValueDescription("ReferenceResources.CO_COMMUN.TreatmentType.MigrationPFD", 51)]
        MigrationPFD = 55,

        [EnumValueDescription("ReferenceResources.CO_COMMUN.TreatmentType.InitialisationDomaineElreNex", 52)]
        InitialisationDomaineElreNex = 56,

        /// <summary>
        /// The highest value in the main block is 57. The 5001 and 5101 blocks below use the same
        /// number for the enum value and the described number.
        /// </summary>
        [EnumValueDescription("ReferenceResources.CO_COMMUN.TreatmentType.TransfertEcrituresImmobilisations", 53)]
        TransfertEcrituresImmobilisations = 57,

        /// <summary>
        /// Type des tâches de déploiement d'un package
        /// </summary>
        [EnumValueDescription("ReferenceResources.CO_COMMUN.TreatmentType.DeploiementPackage", 5001)]
        DeploiementPackage = 5001,

        /// <summary>
        /// Type des tâches d'installation d'une version
        /// </summary>
        [EnumValueDescription("ReferenceResources.CO_COMMUN.TreatmentType.InstallationVersion", 5002)]
        InstallationVersion = 5002,

        /// <summary>
        /// Type des tâches d'installation d'un patch
        /// </summary>
        [EnumValueDescription("ReferenceResources.CO_COMMUN.TreatmentType.InstallationPatch", 5003)]
        InstallationPatch = 5003,

        /// <summary>
        /// Type des tâches d'installation des données paramétrées par l'exploitant
        /// </summary>
        [EnumValueDescription("ReferenceResources.CO_COMMUN.TreatmentType.ImportDonneesParametrees", 5101)]
        ImportDonneesParametrees = 5101,

        /// <summary>
        /// Type des tâches de migration des données paramétrées
        /// </summary>
        [EnumValueDescription("ReferenceResources.CO_COMMUN.TreatmentType.MigrationDonneesParametrees", 5102)]
        MigrationDonneesParametrees = 5102,

        /// <summary>
        /// Type de traitement ImportEnMasseEchangeGestionCommercial
        /// </summary>
        [EnumValueDescription("ReferenceResources.CO_COMMUN.TreatmentType.ImportEnMasseEchangeGestionCommercial", 58)]
        ImportEnMasseEchangeGestionCommercial = 58,

        /// <summary>
        /// Type de traitement SuppressionDossier
        /// </summary>
        [EnumValueDescription("ReferenceResources.CO_COMMUN.TreatmentType.SuppressionDossier", 59)]
        SuppressionDossier = 59,

        /// <summary>
        /// Type de traitement EchangeAssistantEnvoi
        /// </summary>
        [EnumValueDescription("ReferenceResources.CO_COMMUN.TreatmentType.EchangeAssistantEnvoi", 60)]
        EchangeAssistantEnvoi = 60,

        /// <summary>
        /// Type de traitement WithoutImpactOnData
        /// </summary>
        [EnumValueDescription("ReferenceResources.CO_COMMUN.TreatmentType.WithoutImpactOnData", 61)]
        WithoutImpactOnData = 61,

        /// <summary>
        /// Type de traitement ModifierTypeCompte
        /// </summary>
        [EnumValueDescription("ReferenceResources.CO_COMMUN.TreatmentType.ModifierTypeCompte", 62)]
        ModifierTypeCompte = 62,

        /// <summary>
        /// Type de traitement IntegrationEcriture
        /// </summary>
        [EnumValueDescription("ReferenceResources.CO_COMMUN.TreatmentType.IntegrationEcriture", 63)]
        IntegrationEcriture = 63,

        /// <summary>
        /// Type de traitement ImportationESI
        /// </summary>
        [EnumValueDescription("ReferenceResources.CO_COMMUN.TreatmentType.ImportationESI", 64)]
        ImportationESI = 64,

        /// <summary>
        /// Type de traitement ImportDonneesP4Silae
        /// </summary>
        [EnumValueDescription("ReferenceResources.CO_COMMUN.TreatmentType.ImportDonneesP4Silae", 65)]
        ImportDonneesP4Silae = 65,

        /// <summary>
        /// Type de traitement ElreNex_ExportParametrage
        /// </summary>
        [EnumValueDescription("ReferenceResources.CO_COMMUN.TreatmentType.ElreNex_ExportParametrage", 66)]
        ElreNex_ExportParametrage = 66,

        /// <summary>
        /// Type de traitement inconnu
        /// </summary>
        [EnumValueDescription("ReferenceResources.CO_COMMUN.TreatmentType.inconnu", 67)]
        inconnu = 67,

        /// <summary>
        /// Type de traitement eAssistantExportImportInterfaceParam
        /// </summary>
        [EnumValueDescription("ReferenceResources.CO_COMMUN.TreatmentType.eAssistantExportImportInterfaceParam", 68)]
        eAssistantExportImportInterfaceParam = 68,

        /// <summary>
        /// Type de traitement TransfertSignetReception
        /// </summary>
        [EnumValueDescription("ReferenceResources.CO_COMMUN.TreatmentType.TransfertSignetReception", 69)]
        TransfertSignetReception = 69,

        /// <summary>
        /// Type de traitement TransfertSignetEnvoi
        /// </summary>
        [EnumValueDescription("ReferenceResources.CO_COMMUN.TreatmentType.TransfertSignetEnvoi", 70)]
        TransfertSignetEnvoi = 70,

        /// <summary>
        /// Type de traitement TransfertDossier
        /// </summary>
        [EnumValueDescription("ReferenceResources.CO_COMMUN.TreatmentType.TransfertDossier", 71)]
        TransfertDossier = 71,

        /// <summary>
        /// Type de traitement TraitementPrestExterne
        /// </summary>
        [EnumValueDescription("ReferenceResources.CO_COMMUN.TreatmentType.TraitementPrestExterne", 72)]
        TraitementPrestExterne = 72,

        /// <summary>
        /// Type de traitement TraitementPrestAutrePrestataire
        /// </summary>
        [EnumValueDescription("ReferenceResources.CO_COMMUN.TreatmentType.TraitementPrestAutrePrestataire", 73)]
        TraitementPrestAutrePrestataire = 73,

        /// <summary>
        /// Type de traitement TelechargementReleveBancairePourClient
        /// </summary>
        [EnumValueDescription("ReferenceResources.CO_COMMUN.TreatmentType.TelechargementReleveBancairePourClient", 74)]
        TelechargementReleveBancairePourClient = 74,

        /// <summary>
        /// Type de traitement TRAIMPIPA
        /// </summary>
        [EnumValueDescription("ReferenceResources.CO_COMMUN.TreatmentType.TRAIMPIPA", 75)]
        TRAIMPIPA = 75,

        /// <summary>
        /// Type de traitement TIRecreationExerciceSuppression
        /// </summary>
        [EnumValueDescription("ReferenceResources.CO_COMMUN.TreatmentType.TIRecreationExerciceSuppression", 76)]
        TIRecreationExerciceSuppression = 76,

        /// <summary>
        /// Type de traitement SynchroExerciceEnvoyer
        /// </summary>
        [EnumValueDescription("ReferenceResources.CO_COMMUN.TreatmentType.SynchroExerciceEnvoyer", 77)]
        SynchroExerciceEnvoyer = 77,

        /// <summary>
        /// Type de traitement SupprimerDoublonsRapprochementBancaire
        /// </summary>
        [EnumValueDescription("ReferenceResources.CO_COMMUN.TreatmentType.SupprimerDoublonsRapprochementBancaire", 78)]
        SupprimerDoublonsRapprochementBancaire = 78,

        /// <summary>
        /// Type de traitement RemonteeSauvegardeTDB
        /// </summary>
        [EnumValueDescription("ReferenceResources.CO_COMMUN.TreatmentType.RemonteeSauvegardeTDB", 79)]
        RemonteeSauvegardeTDB = 79,

        /// <summary>
        /// Type de traitement RemonteeSauvegardeGE
        /// </summary>
        [EnumValueDescription("ReferenceResources.CO_COMMUN.TreatmentType.RemonteeSauvegardeGE", 80)]
        RemonteeSauvegardeGE = 80,

        /// <summary>
        /// Type de traitement RejetEcritureBanqueExterneCAST
        /// </summary>
        [EnumValueDescription("ReferenceResources.CO_COMMUN.TreatmentType.RejetEcritureBanqueExterneCAST", 81)]
        RejetEcritureBanqueExterneCAST = 81,

        /// <summary>
        /// Type de traitement ReceptionTransfertReceptionEP
        /// </summary>
        [EnumValueDescription("ReferenceResources.CO_COMMUN.TreatmentType.ReceptionTransfertReceptionEP", 82)]
        ReceptionTransfertReceptionEP = 82,

        /// <summary>
        /// Type de traitement ReceptionTransfertEnvoiEP
        /// </summary>
        [EnumValueDescription("ReferenceResources.CO_COMMUN.TreatmentType.ReceptionTransfertEnvoiEP", 83)]
        ReceptionTransfertEnvoiEP = 83,

        /// <summary>
        /// Type de traitement RaReprise_DossierComptaGeneraleFluxMigrationVersWeb
        /// </summary>
        [EnumValueDescription("ReferenceResources.CO_COMMUN.TreatmentType.RaReprise_DossierComptaGeneraleFluxMigrationVersWeb", 84)]
        RaReprise_DossierComptaGeneraleFluxMigrationVersWeb = 84,

        /// <summary>
        /// Type de traitement RaOutils_SuppressionExerciceDossierFluxGestionFinanciereWeb
        /// </summary>
        [EnumValueDescription("ReferenceResources.CO_COMMUN.TreatmentType.RaOutils_SuppressionExerciceDossierFluxGestionFinanciereWeb", 85)]
        RaOutils_SuppressionExerciceDossierFluxGestionFinanciereWeb = 85,

        /// <summary>
        /// Type de traitement MigrationDocumentsWebApiGED
        /// </summary>
        [EnumValueDescription("ReferenceResources.CO_COMMUN.TreatmentType.MigrationDocumentsWebApiGED", 87)]
        MigrationDocumentsWebApiGED = 87,

        /// <summary>
        /// Type de traitement ManageByFilters
        /// </summary>
        [EnumValueDescription("ReferenceResources.CO_COMMUN.TreatmentType.ManageByFilters", 88)]
        ManageByFilters = 88,

        /// <summary>
        /// Type de traitement Location
        /// </summary>
        [EnumValueDescription("ReferenceResources.CO_COMMUN.TreatmentType.Location", 89)]
        Location = 89,

        /// <summary>
        /// Type de traitement LettrageEcheancierLoyer
        /// </summary>
        [EnumValueDescription("ReferenceResources.CO_COMMUN.TreatmentType.LettrageEcheancierLoyer", 90)]
        LettrageEcheancierLoyer = 90,

        /// <summary>
        /// Type de traitement LANLAVIK
        /// </summary>
        [EnumValueDescription("ReferenceResources.CO_COMMUN.TreatmentType.LANLAVIK", 91)]
        LANLAVIK = 91,

        /// <summary>
        /// Type de traitement IpaInterface
        /// </summary>
        [EnumValueDescription("ReferenceResources.CO_COMMUN.TreatmentType.IpaInterface", 92)]
        IpaInterface = 92,

        /// <summary>
        /// Type de traitement IntegrationReceptiondepuisLeServeur
        /// </summary>
        [EnumValueDescription("ReferenceResources.CO_COMMUN.TreatmentType.IntegrationReceptiondepuisLeServeur", 93)]
        IntegrationReceptiondepuisLeServeur = 93,

        /// <summary>
        /// Type de traitement IntegrationImmobilisation
        /// </summary>
        [EnumValueDescription("ReferenceResources.CO_COMMUN.TreatmentType.IntegrationImmobilisation", 94)]
        IntegrationImmobilisation = 94,

        /// <summary>
        /// Type de traitement IntegrationGED
        /// </summary>
        [EnumValueDescription("ReferenceResources.CO_COMMUN.TreatmentType.IntegrationGED", 95)]
        IntegrationGED = 95,

        /// <summary>
        /// Type de traitement ImportTfe
        /// </summary>
        [EnumValueDescription("ReferenceResources.CO_COMMUN.TreatmentType.ImportTfe", 96)]
        ImportTfe = 96,

        /// <summary>
        /// Type de traitement ImportSilaeWeb
        /// </summary>
        [EnumValueDescription("ReferenceResources.CO_COMMUN.TreatmentType.ImportSilaeWeb", 97)]
        ImportSilaeWeb = 97,

        /// <summary>
        /// Type de traitement ImportSilae
        /// </summary>
        [EnumValueDescription("ReferenceResources.CO_COMMUN.TreatmentType.ImportSilae", 98)]
        ImportSilae = 98,

        /// <summary>
        /// Type de traitement ImportExistencesEcritures
        /// </summary>
        [EnumValueDescription("ReferenceResources.CO_COMMUN.TreatmentType.ImportExistencesEcritures", 99)]
        ImportExistencesEcritures = 99,

        /// <summary>
        /// Type de traitement ImportEcrituresWeb
        /// </summary>
        [EnumValueDescription("ReferenceResources.CO_COMMUN.TreatmentType.ImportEcrituresWeb", 100)]
        ImportEcrituresWeb = 100,

        /// <summary>
        /// Type de traitement ImportDonneesP4OLEDB
        /// </summary>
        [EnumValueDescription("ReferenceResources.CO_COMMUN.TreatmentType.ImportDonneesP4OLEDB", 101)]
        ImportDonneesP4OLEDB = 101,

        /// <summary>
        /// Type de traitement ImportDonneesP4ODBC
        /// </summary>
        [EnumValueDescription("ReferenceResources.CO_COMMUN.TreatmentType.ImportDonneesP4ODBC", 102)]
        ImportDonneesP4ODBC = 102,

        /// <summary>
        /// Type de traitement HarmoAnouveauClientPrestataire
        /// </summary>
        [EnumValueDescription("ReferenceResources.CO_COMMUN.TreatmentType.HarmoAnouveauClientPrestataire", 103)]
        HarmoAnouveauClientPrestataire = 103,

        /// <summary>
        /// Type de traitement GenerationSoldeCommunDossier
        /// </summary>
        [EnumValueDescription("ReferenceResources.CO_COMMUN.TreatmentType.GenerationSoldeCommunDossier", 104)]
        GenerationSoldeCommunDossier = 104,

        /// <summary>
        /// Type de traitement FusionComptesBancaires
        /// </summary>
        [EnumValueDescription("ReferenceResources.CO_COMMUN.TreatmentType.FusionComptesBancaires", 105)]
        FusionComptesBancaires = 105,

        /// <summary>
        /// Type de traitement ExportVersCoprofiBase
        /// </summary>
        [EnumValueDescription("ReferenceResources.CO_COMMUN.TreatmentType.ExportVersCoprofiBase", 106)]
        ExportVersCoprofiBase = 106,

        /// <summary>
        /// Type de traitement ExportVersCoprofiAvecMatchingResidus
        /// </summary>
        [EnumValueDescription("ReferenceResources.CO_COMMUN.TreatmentType.ExportVersCoprofiAvecMatchingResidus", 107)]
        ExportVersCoprofiAvecMatchingResidus = 107,

        /// <summary>
        /// Type de traitement ExportVersCoprofiAvecMatching
        /// </summary>
        [EnumValueDescription("ReferenceResources.CO_COMMUN.TreatmentType.ExportVersCoprofiAvecMatching", 108)]
        ExportVersCoprofiAvecMatching = 108,

        /// <summary>
        /// Type de traitement ExportVersCoprofiAvecEcarts
        /// </summary>
        [EnumValueDescription("ReferenceResources.CO_COMMUN.TreatmentType.ExportVersCoprofiAvecEcarts", 109)]
        ExportVersCoprofiAvecEcarts = 109,

        /// <summary>
        /// Type de traitement ExportVersCoprofi
        /// </summary>
        [EnumValueDescription("ReferenceResources.CO_COMMUN.TreatmentType.ExportVersCoprofi", 110)]
        ExportVersCoprofi = 110,

        /// <summary>
        /// Type de traitement ExportGestionCommercialWebStandard
        /// </summary>
        [EnumValueDescription("ReferenceResources.CO_COMMUN.TreatmentType.ExportGestionCommercialWebStandard", 111)]
        ExportGestionCommercialWebStandard = 111,

        /// <summary>
        /// Type de traitement ExportGestionCommercialWebAdvanceSelected
        /// </summary>
        [EnumValueDescription("ReferenceResources.CO_COMMUN.TreatmentType.ExportGestionCommercialWebAdvanceSelected", 112)]
        ExportGestionCommercialWebAdvanceSelected = 112,

        /// <summary>
        /// Type de traitement EchangesPrestatairesManager
        /// </summary>
        [EnumValueDescription("ReferenceResources.CO_COMMUN.TreatmentType.EchangesPrestatairesManager", 113)]
        EchangesPrestatairesManager = 113,

        /// <summary>
        /// Type de traitement EXERCICE_SUPPRESSION
        /// </summary>
        [EnumValueDescription("ReferenceResources.CO_COMMUN.TreatmentType.EXERCICE_SUPPRESSION", 114)]
        EXERCICE_SUPPRESSION = 114,

        /// <summary>
        /// Type de traitement ComptaReleveBancaire
        /// </summary>
        [EnumValueDescription("ReferenceResources.CO_COMMUN.TreatmentType.ComptaReleveBancaire", 115)]
        ComptaReleveBancaire = 115,

        /// <summary>
        /// Type de traitement CompensationEntreDossiers
        /// </summary>
        [EnumValueDescription("ReferenceResources.CO_COMMUN.TreatmentType.CompensationEntreDossiers", 116)]
        CompensationEntreDossiers = 116,

        /// <summary>
        /// Type de traitement CheckErrorsImmobilisations
        /// </summary>
        [EnumValueDescription("ReferenceResources.CO_COMMUN.TreatmentType.CheckErrorsImmobilisations", 117)]
        CheckErrorsImmobilisations = 117,

        /// <summary>
        /// Type de traitement CalculTauxPrestation
        /// </summary>
        [EnumValueDescription("ReferenceResources.CO_COMMUN.TreatmentType.CalculTauxPrestation", 118)]
        CalculTauxPrestation = 118,

        /// <summary>
        /// Type de traitement CalculTaux
        /// </summary>
        [EnumValueDescription("ReferenceResources.CO_COMMUN.TreatmentType.CalculTaux", 119)]
        CalculTaux = 119,

        /// <summary>
        /// Type de traitement CONTROL_IMPORTEDATA_ECR
        /// </summary>
        [EnumValueDescription("ReferenceResources.CO_COMMUN.TreatmentType.CONTROL_IMPORTEDATA_ECR", 120)]
        CONTROL_IMPORTEDATA_ECR = 120,

        /// <summary>
        /// Type de traitement AucunTratement
        /// </summary>
        [EnumValueDescription("ReferenceResources.CO_COMMUN.TreatmentType.AucunTratement", 121)]
        AucunTratement = 121,

        /// <summary>
        /// Type de traitement ArchivageExterne
        /// </summary>
        [EnumValueDescription("ReferenceResources.CO_COMMUN.TreatmentType.ArchivageExterne", 122)]
        ArchivageExterne = 122,

        /// <summary>
        /// Type de traitement AnalyseEcriturePrestation
        /// </summary>
        [EnumValueDescription("ReferenceResources.CO_COMMUN.TreatmentType.AnalyseEcriturePrestation", 123)]
        AnalyseEcriturePrestation = 123,

        /// <summary>
        /// Type de traitement AgregationTiers
        /// </summary>
        [EnumValueDescription("ReferenceResources.CO_COMMUN.TreatmentType.AgregationTiers", 124)]
        AgregationTiers = 124
    }
}
