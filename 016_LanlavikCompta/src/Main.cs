/*
 * Sets up the accounting application's main host control. The constructor builds the XAML content
 * and hands MainControl to the framework application. It then fills the static command properties
 * of CommandMenuManager with commands produced by launcher and manager classes, and maps legacy
 * icon codes to icon names. It also picks a window icon from the application name or Tag and sets
 * licence help URLs. Two handlers are attached for later: the main window's Loaded event loads
 * client configuration outside FAH mode, and the application Exit event unloads DllInterop in FAH
 * mode. Shared state lives in static members (CommandMenuManager, SauvegardeHelper,
 * LicenceConfiguration, NativeIcons), so every step writes process-wide values rather than
 * instance fields.
 */
namespace Lanlavik.Compta
{
    using System;
    using System.CodeDom.Compiler;
    using System.Drawing;
    using System.IO;
    using System.Windows;
    using System.Windows.Markup;
    using System.Windows.Media;
    using System.Windows.Media.Imaging;
    using Lanlavik.CFGIP.Common.ConfigurationClient;
    using Lanlavik.Compta.Common;
    using Lanlavik.Compta.Common.Transverses;
    using Lanlavik.Compta.ComptaGenerale.Administrations;
    using Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers.BlocNotes;
    using Lanlavik.Compta.ComptaGenerale.Administrations.Licence;
    using Lanlavik.Compta.ComptaGenerale.Administrations.ModePartenaire;
    using Lanlavik.Compta.ComptaGenerale.Aides;
    using Lanlavik.Compta.ComptaGenerale.Aides.DemandeEvolution;
    using Lanlavik.Compta.ComptaGenerale.Consultations;
    using Lanlavik.Compta.ComptaGenerale.Consultations.Cockpit;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs;
    using Lanlavik.Compta.ComptaGenerale.Consultations.TableauxDeBord;
    using Lanlavik.Compta.ComptaGenerale.Echanges.ElreNex;
    using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesCollaboratif;
    using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesCynebex;
    using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires;
    using Lanlavik.Compta.ComptaGenerale.Echanges.EFacture;
    using Lanlavik.Compta.ComptaGenerale.Echanges.CynebexFact;
    using Lanlavik.Compta.ComptaGenerale.Echanges.TableauxDeBord;
    using Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur;
    using Lanlavik.Compta.ComptaGenerale.Editions.DAS2;
    using Lanlavik.Compta.ComptaGenerale.Editions.Documents;
    using Lanlavik.Compta.ComptaGenerale.EtatsFinanciers;
    using Lanlavik.Compta.ComptaGenerale.GestionEntreprises;
    using Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers;
    using Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.InitialisationDossiers;
    using Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.InitialisationDossiers.InitialisationDossierFAH;
    using Lanlavik.Compta.ComptaGenerale.Immobilisations;
    using Lanlavik.Compta.ComptaGenerale.Interop.Collaboratif;
    using Lanlavik.Compta.ComptaGenerale.Migrations.GEF;
    using Lanlavik.Compta.ComptaGenerale.Migrations.MigrationOnPremiseVersLive.ExportDonnees;
    using Lanlavik.Compta.ComptaGenerale.Migrations.PFD;
    using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
    using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.Suppression;
    using Lanlavik.Compta.ComptaGenerale.Preferences;
    using Lanlavik.Compta.ComptaGenerale.Transverses;
    using Lanlavik.Compta.ComptaGenerale.Transverses.EnvoiMail;
    using Lanlavik.Compta.ComptaGenerale.Transverses.FAH;
    using Lanlavik.Compta.ComptaGenerale.Transverses.GEDs;
    using Lanlavik.Compta.ComptaGenerale.Transverses.Perimetres;
    using Lanlavik.Compta.ComptaGenerale.Transverses.Sauvegardes;
    using Lanlavik.Compta.EnvoiMail;
    using Lanlavik.Compta.Menus;
    using Lanlavik.ComponentModel;
    using Lanlavik.Progiciel;
    using Lanlavik.Progiciel.Data.Licence;
    using Lanlavik.Progiciel.Windows.Controls;
    using Lanlavik.Progiciel.Windows.Host;
    using Lanlavik.Resources;
    using Lanlavik.Runtime;
  
    using Lanlavik.Runtime.InteropServices;
    using Lanlavik.ServiceModel.Runtime.Proxies;

    public sealed partial class Main : ApplicationControlHost
    {
        #region Constructeur
        /// <summary>
        /// Order matters here: the XAML content must exist before MainControl is passed on, and the
        /// event subscriptions only take effect later when the window loads or the application
        /// exits.
        /// </summary>
        public Main()
        {
            // Creates the XAML-declared elements, including MainControl, which is read two steps
            // later; moving this call after the Initialize call would pass an unset control.
            InitializeComponent();
            //Permet de fermer correctement les connexions NetTcp après chaque appel
            ProxyBase.CloseNetTcpChannelsAfterCall = true;
            // InitialiseCommands is static and only writes static properties, so constructing a
            // second Main would reassign every command property again rather than create separate
            // ones.
            InitialiseCommands();

            // MainControl is a field generated from the XAML, so this call depends on
            // InitializeComponent having run first.
            Lanlavik.Progiciel.Windows.Application.Current.Initialize(this.MainControl);

            // Configuration loading is deferred to MainWindow_Loaded, so it runs only once the
            // main window has finished loading and not during construction.
            System.Windows.Application.Current.MainWindow.Loaded += new System.Windows.RoutedEventHandler(MainWindow_Loaded);
            // Registers the legacy-code-to-icon-name pairs in NativeIcons before any screen needs
            // them.
            this.InitialiseCorrespondanceBitmapXaml();

            // Three mutually exclusive icon cases are tried in order. An exact application name of
            // "Compta Auxiliaire" uses an embedded icon. Otherwise a Tag from 1 to 99 inclusive
            // uses an icon file on disk. Anything else uses another embedded icon.
            // string.Equals(string, string) is ordinal and case-sensitive, so "compta auxiliaire"
            // does not match and falls through to the Tag test. For example, Tag 1 takes the file
            // branch, while Tag 0 or 100 takes the last branch.
            if (string.Equals(Lanlavik.Progiciel.Windows.Application.Current.MasterInformations.ApplicationName, "Compta Auxiliaire"))
            {
                // Named icon fetched from ApplicationResources and converted to a WPF ImageSource.
                string nomIconApp = "IconeLancementVinifera.ico";
                // The resource is a System.Drawing icon, which WPF cannot use directly, so it is
                // serialized to a stream below and decoded again as a BitmapFrame.
                System.Drawing.Icon iconeAfficher = ApplicationResources.Instance.GetIcon(nomIconApp);
                MemoryStream memoryStreamIconByte = new MemoryStream();
                // Saving leaves the stream position at the end of the written bytes.
                iconeAfficher.Save(memoryStreamIconByte);
                // Rewinding to the start is required because BitmapFrame.Create reads from the
                // stream's current position; without it the decoder would see no data.
                memoryStreamIconByte.Seek(0, SeekOrigin.Begin);
                // Assigning Icon on the host sets the icon shown for the window in this branch.
                this.Icon = System.Windows.Media.Imaging.BitmapFrame.Create(memoryStreamIconByte);
            }
            else if (Lanlavik.Progiciel.Windows.Application.Current.MasterInformations.Tag >= 1 && Lanlavik.Progiciel.Windows.Application.Current.MasterInformations.Tag < 100)
            {
                //Chercher l'icone de l'appli
                string nomIconApp = Directory.GetCurrentDirectory() + @"\Resources\icone_appli.ico";
                // Uppercasing does not change what File.Exists finds on the case-insensitive
                // Windows file system, so the same file is located either way. The path comes from
                // the current working directory, not the executable's folder, so the result
                // depends on where the process was launched from.
                nomIconApp = nomIconApp.ToUpper();
                // When the file is absent, no icon is set in this branch and the window keeps
                // whichever icon it already had.
                if (File.Exists(nomIconApp))
                {
                    // In this branch the icon is applied through the framework application by file
                    // path instead of through the host's Icon property.
                    Lanlavik.Progiciel.Windows.Application.Current.SetMainWindowIcon(nomIconApp);
                }
            }
            else
            {
                // Default case: same conversion as the first branch, with a different embedded
                // icon name.
                string nomIconApp = "IconeLancementTortalia.ico";
                // Same System.Drawing-to-WPF conversion as in the first branch.
                System.Drawing.Icon iconeAfficher = ApplicationResources.Instance.GetIcon(nomIconApp);
                MemoryStream memoryStreamIconByte = new MemoryStream();
                iconeAfficher.Save(memoryStreamIconByte);
                // Rewind before decoding, for the same reason as in the first branch.
                memoryStreamIconByte.Seek(0, SeekOrigin.Begin);
                // Sets the host icon from the decoded frame.
                this.Icon = System.Windows.Media.Imaging.BitmapFrame.Create(memoryStreamIconByte);
            }

            //BELLATRO14 : 14.10 : Mécanisme d'ouverture des pages d'aides dans le navigateur internet
            LicenceConfiguration.OnlineLicenceHelpUrl = new Uri(AideEnLigneRules.ConstruireAdresseVersionnee("Licence_Url"));
            // The same versioned address is built again and used as the link in the
            // expired-version dialog. The Uri constructor throws UriFormatException if the built
            // string is not a valid absolute URI, which would abort the constructor.
            Lanlavik.Progiciel.Data.Licence.LicenceConfiguration.VersionExpiredDialogLinkUrl = new Uri(AideEnLigneRules.ConstruireAdresseVersionnee("Licence_Url"));

            // The handler is static, so it does not keep a reference to this instance beyond the
            // subscription itself.
            System.Windows.Application.Current.Exit += ApplicationCurrent_Exit;
        }

        #endregion

        #region Private

        /// <summary>
        /// Runs once when the WPF application exits. The FAH mode is read at exit time, not
        /// captured at startup. Any exception from the check or the unload is swallowed, so
        /// shutdown continues even if DllInterop fails to unload.
        /// </summary>
        private static void ApplicationCurrent_Exit(object sender, ExitEventArgs e)
        {
            try
            {
                // Outside FAH mode nothing is done at exit.
                if(ApplicationHelper.EstModeFAH)
                {
                    // Only reached in FAH mode.
                    DllInterop.Unload();
                }

            }
            catch (Exception)
            {
                //On ignore l'exception : tous messages liés à l'exception ont déjà été envoyés (LEGAL + Log)
            }
        }

        /// <summary>
        /// Assigns the static command properties on CommandMenuManager. Most come from a static
        /// factory on a launcher or manager class that receives the CommandMenuManager type. A few
        /// are built directly by wrapping a static method group in a command type. Any property not
        /// assigned here keeps its previous value.
        /// </summary>
        private static void InitialiseCommands()
        {
            //Commandes de GEF
            CommandMenuManager.LienGEFCF5962Command = LanceurAssociationDocumentEcriture.CreerDelegateCommandLancementAssociationDocumentEcriture(typeof(CommandMenuManager));

            //Commandes de sauvegarde
            SauvegardeHelper.CommandeSauvegarde = CommandMenuManager.SauvegarderDossierAutomatiqueCommand;
            // These two lines read CommandMenuManager properties rather than assign them.
            // SauvegardeHelper receives the references held at this moment, so a later
            // reassignment of those CommandMenuManager properties would not reach
            // SauvegardeHelper.
            SauvegardeHelper.CommandeRestauration = CommandMenuManager.RemonterDossierAutomatiqueCommand;

            //Commandes GC - Compta: 
            CommandMenuManager.OuvrirDossierRevisionCommand = LanceurProgrammeRevision.CreerDelegateCommandOuvrirDossierTravailRevision(typeof(CommandMenuManager));

            // FOUNDATION-1356 - Mise en oeuvre commandes de l'entreprise
            CommandMenuManager.SaisieCooperateurCommand = LanceurEntreprise.CreerDelegateCommandOuvrirSaisieCooperateur(typeof(CommandMenuManager));
            // Compta preferences and application-level preferences come from two separate
            // launchers.
            CommandMenuManager.PreferencesComptaCommand = LanceurPreferencesCompta.CreerDelegateCommandOuvrirFenetrePreference(typeof(CommandMenuManager));
            // Application-level preferences window command.
            CommandMenuManager.PreferencesApplicationComptaCommand = LanceurPreferencesApplicationCompta.CreerDelegateCommandOuvrirFenetrePreferenceApplication(typeof(CommandMenuManager));

            // Both provider-exchange commands come from LanceurEchangesPrest.
            CommandMenuManager.EnvoieEchangesPrestatairesCommand = LanceurEchangesPrest.CreerDelegateCommandLanceurEchangesPrest(typeof(CommandMenuManager));
            // Étalon-folder publication setup for Cynebex, from the same launcher.
            CommandMenuManager.ParametrageCynebexPubliDossiersEtalonsCommand = LanceurEchangesPrest.CreerDelegateCommandParametrageCynebexPubliDossiersEtalonsCommand(typeof(CommandMenuManager));

            //Commandes de Transfert poste-serveur
            CommandMenuManager.TransfPSDossierManuelCommand = LanceurTransfPS.CreerDelegateCommandOuvrirFenetreTransfPSDossierManuel(typeof(CommandMenuManager));

            // Unlike the factory-based lines, these three commands are constructed directly around
            // static methods of LanceurChoixEntreeDossier.
            CommandMenuManager.ChoixEntreeDossierSelectionCommand = new ChoixEntreeDossierSelectionCmd(LanceurChoixEntreeDossier.CommandChoixEntreeDossierSelection);
            // Command for entering outside of any open folder context.
            CommandMenuManager.ChoixEntreeDossierContexteHorsDossierCommand = new ChoixEntreeDossierContexteHorsDossierCmd(LanceurChoixEntreeDossier.CommandChoixEntreeDossierContexteHorsDossier);
            // Command built around the mono-company-base check.
            CommandMenuManager.EstBaseGCMonoSocieteCommand = new EstBaseGCMonoSocieteCmd(LanceurChoixEntreeDossier.CommandEstBaseGCMonoSociete);

            // Selection service
            CommandMenuManager.FicheEntrepriseClientAssociesCommand = LanceurEntreprise.CreerDelegateCommandFicheEntrepriseClientAssocies(typeof(CommandMenuManager));

            // Ouvrir deux dossiers compta
            CommandMenuManager.OuvrirDossierSecondeInstanceCommand = LanceurChoixEntreeDossier.CreerDelegateCommandOuvrirDossierSecondeInstance(typeof(CommandMenuManager));

            // Creating a new folder and initialising an étalon folder both come from
            // LanceurInitDossier.
            CommandMenuManager.CreerNouveauDossierCommand = LanceurInitDossier.CreerDelegateCommandInitDossierCommand(typeof(CommandMenuManager));
            // Default entry-screen command.
            CommandMenuManager.SaisieEcritureDefautCommand = LanceurSaisieEcriture.CreerDelegateCommandOuvrirSaisieEcritureDefaut(typeof(CommandMenuManager));
            // TVA control command.
            CommandMenuManager.ControleTVACommand = LanceurControleTVA.CreerDelegateCommandOuvrirControleTVA(typeof(CommandMenuManager));

            // Gestion des connexions de services du dossier
            CommandMenuManager.ModifConnexionServicesCommand = LanceurTransfPS.CreerDelegateCommandModifConnexionServices(typeof(CommandMenuManager));

            // LanceurCloture supplies the fixed-asset and stock de-closing commands,
            // opening-balance generation for the last closed year, and the GC year-opening command
            // assigned further down.
            CommandMenuManager.DeclotureImmosCommand = LanceurCloture.CreerDelegateCommandDecloturerImmos(typeof(CommandMenuManager));
            // Opening balances generated for the last closed exercise.
            CommandMenuManager.GenerationANDernierExerciceClosCommand = LanceurCloture.CreerDelegateCommandGenerationANDernierExerciceClos(typeof(CommandMenuManager));
            // Stock de-closing command.
            CommandMenuManager.DeclotureStocksCommand = LanceurCloture.CreerDelegateCommandDecloturerStocks(typeof(CommandMenuManager));

            // Commandes transfert de données postes-serveurs
            CommandMenuManager.TransfPSReceptionMiseAJourCommand = LanceurTransfPS.CreerDelegateCommandTransfPSReceptionMiseAJour(typeof(CommandMenuManager));
            // Reception, consultation, sending and folder-backup commands for post-server transfer
            // all come from LanceurTransfPS.
            CommandMenuManager.TransfPSConsultationMiseAJourCommand = LanceurTransfPS.CreerDelegateCommandTransfPSConsultationMiseAJour(typeof(CommandMenuManager));
            // Sending an update.
            CommandMenuManager.TransfPSEnvoyerMiseAJourCommand = LanceurTransfPS.CreerDelegateCommandTransfPSEnvoyerMiseAJour(typeof(CommandMenuManager));
            // Folder backup for transfer.
            CommandMenuManager.TransfPSSauvegardeDossierCommand = LanceurTransfPS.CreerDelegateCommandTransfPSSauvegardeDossier(typeof(CommandMenuManager));

            // Commandes licences partenaires
            CommandMenuManager.GenererLicenceSecondaireCommand = LanceurLicences.CreerDelegateCommandGenererLicenceSecondaire(typeof(CommandMenuManager));
            // Partner licence commands come from LanceurLicences.
            CommandMenuManager.IntegrerLicenceSecondaireCommand = LanceurLicences.CreerDelegateCommandIntegrerLicenceSecondaire(typeof(CommandMenuManager));
            // Individual licence update.
            CommandMenuManager.MajLicenceIndivCommand = LanceurLicences.CreerDelegateCommandMaJLicenceIndiv(typeof(CommandMenuManager));

            // FAH folder initialisation goes through the company-initialisation window, from a
            // different launcher than étalon initialisation.
            CommandMenuManager.InitDossierFahCommand = LanceurInitEntreprise.CreerDelegateCommandOuvrirFenetreInitialisationEntreprise(typeof(CommandMenuManager));
            // Étalon initialisation through LanceurInitDossier.
            CommandMenuManager.InitDossierEtalonCommand = LanceurInitDossier.CreerDelegateCommandInitDossierEtalonCommand(typeof(CommandMenuManager));

            // BELLATRO15 : Commandes de gestion des documents Cynebex Fact
            CommandMenuManager.CynebexFactRecevoirCommand = CynebexFactManager_Ancien.CreerDelegateCommandRecevoirCynebexFact(typeof(CommandMenuManager));
            // Two kinds of Cynebex Fact commands coexist: the plain ones come from
            // CynebexFactManager_Ancien, the partner ones from CynebexFactHelper.
            CommandMenuManager.CynebexFactRecevoirPartenaireCommand = CynebexFactHelper.CreerDelegateCommandRecevoirCynebexFact(typeof(CommandMenuManager));
            // Partner SSO access command.
            CommandMenuManager.CynebexFactAccesPartenaireCommand = CynebexFactHelper.CreerDelegateCommandOuvrirCynebexFactSSO(typeof(CommandMenuManager));
            // Plain Cynebex Fact access.
            CommandMenuManager.CynebexFactAccesCommand = CynebexFactManager_Ancien.CreerDelegateCommandOuvrirCynebexFact(typeof(CommandMenuManager));

            // BELLATRO15 : Commandes de gestion elrenex
            CommandMenuManager.ElreNexPublicationParamEtalonCommand = ElreNexManagerClient.CreerDelegateCommandElreNexPublicationParamEtalon(typeof(CommandMenuManager));
            // All ElreNex commands in this group come from ElreNexManagerClient, with complete and
            // non-complete variants of étalon and folder parameter publication.
            CommandMenuManager.ElreNexPublicationParamDossierCommand = ElreNexManagerClient.CreerDelegateCommandElreNexPublicationParamDossier(typeof(CommandMenuManager));
            // Complete étalon parameter publication.
            CommandMenuManager.ElreNexPublicationParamEtalonCompletCommand = ElreNexManagerClient.CreerDelegateCommandElreNexPublicationParamEtalonComplet(typeof(CommandMenuManager));
            // Forces the ElreNex WebSocket connection.
            CommandMenuManager.ElreNexForcerConnexionWebSocketCommand = ElreNexManagerClient.CreerDelegateCommandElreNexForcerConnexionWebSocket(typeof(CommandMenuManager));
            // Complete folder parameter publication.
            CommandMenuManager.ElreNexPublicationParamDossierCompletCommand = ElreNexManagerClient.CreerDelegateCommandElreNexPublicationParamDossierComplet(typeof(CommandMenuManager));
            // ElreNex access command.
            CommandMenuManager.ElreNexAccesCommand = ElreNexManagerClient.CreerDelegateCommandAccesElreNex(typeof(CommandMenuManager));
            // This one sits among the ElreNex commands but comes from EFactureManagerClient.
            CommandMenuManager.EFactureAccesCommand = EFactureManagerClient.CreerDelegateCommandAccesEFacture(typeof(CommandMenuManager));
            // Opens the ElreNex domain initialisation page.
            CommandMenuManager.ElreNexAccesInitDomaineCommand = ElreNexManagerClient.CreerDelegateCommandOuvrirPageWebInitDomaineElreNex(typeof(CommandMenuManager));

            // BELLATRO15 : création base indiv.
            CommandMenuManager.CreerBaseIndiv = LanceurInitDossier.CreerDelegateCommandCreerBaseIndiv(typeof(CommandMenuManager));
            // GC year-opening command from LanceurCloture.
            CommandMenuManager.OuvrirExerciceGCCommand = LanceurCloture.CreerDelegateCommandOuvrirExerciceGC(typeof(CommandMenuManager));

            // EVO-PAU-L-034 : Plage de diffusion d'un domaine.
            CommandMenuManager.OuvrirDiffusionDomaineAutoriseCommand = LanceurDiffusionDomaine.CreerDelegateCommandOuvrirDiffusionDomaine(typeof(CommandMenuManager));
            // Entry statistics export comes from StatistiquesEcrituresManager.
            CommandMenuManager.ExporterStatistiquesEcrituresCommand = StatistiquesEcrituresManager.CreerDelegateCommandExporterStatistiquesEcritures(typeof(CommandMenuManager));

            // Commande des échanges collaboratif.
            CommandMenuManager.EnvoyerCollaboratifCommand = EntreeEchangeCollaboratif.CreerDelegateCommandEnvoyerCollaboratif(typeof(CommandMenuManager));
            // All collaborative commands here come from EntreeEchangeCollaboratif, except
            // client-comment retrieval, which has its own launcher.
            CommandMenuManager.RecevoirCollaboratifCommand = EntreeEchangeCollaboratif.CreerDelegateCommandRecevoirCollaboratif(typeof(CommandMenuManager));
            // Republishing concepts outside a folder.
            CommandMenuManager.RepublierConceptsCollaboratifHorsDossierCommand = EntreeEchangeCollaboratif.CreerDelegateCommandRepublierConceptsCollaboratifHorsDossier(typeof(CommandMenuManager));
            // Folder publication.
            CommandMenuManager.PublicationDossierCollaboratifCommand = EntreeEchangeCollaboratif.CreerDelegateCommandPublicationDossierCollaboratif(typeof(CommandMenuManager));
            // Parametrable interface publication.
            CommandMenuManager.PublicationInterfaceParametrableCollaboratifCommand = EntreeEchangeCollaboratif.CreerDelegateCommandPublicationInterfaceParametrableCollaboratif(typeof(CommandMenuManager));
            // Dashboard publication.
            CommandMenuManager.PublicationTableauxBordCollaboratifCommand = EntreeEchangeCollaboratif.CreerDelegateCommandPublicationTableauxBordCollaboratif(typeof(CommandMenuManager));
            // Client-comment retrieval from its own launcher.
            CommandMenuManager.RecupererCommentaireClientCommand = LanceurRecuperationCommentaireClient.CreerDelegateCommandRecupererCommentaireClient(typeof(CommandMenuManager));
            // Étalon publication from EntreeEchangeCollaboratif.
            CommandMenuManager.PublierEtalonCollaboratifCommand = EntreeEchangeCollaboratif.CreerDelegateCommandPublierEtalonCollaboratif(typeof(CommandMenuManager));

            // Built directly around a static method, like the folder-entry commands above.
            CommandMenuManager.ChangementDeMotDePasseDossierCommand = new ChangementMotDePasseDossierSelectionCmd(LanceurChangementMotDePasseDossier.CommandChangementDuMotDePasseDossier);
            // Not a command assignment: registers the mail manager's default description with
            // EnvoiMailManagerHelper.
            EnvoiMailManagerHelper.RegisterEnvoiMailManagerHelper(EnvoiMailManager.DefaultDescription);
            // The import-from-other-software command opens a web page through
            // LanceurImportParametrable.
            CommandMenuManager.ImportAutreLogicielCommand = LanceurImportParametrable.CreerDelegateCommandOuvrirPageWeb(typeof(CommandMenuManager));

            // Bellatro15 : 15.2 Licence partenaire
            CommandMenuManager.MiseAJourLicencePartenaireCommand = AdminModePartenaireHelper.CreerDelegateCommandMiseAJourLicencePartenaire(typeof(CommandMenuManager));

            // BELLATRO15 : 15.4 Rafraichir listes
            CommandMenuManager.RafraichirListesCommand = LanceurRafraichirListes.CreerDelegateCommandRafraichirListes(typeof(CommandMenuManager));
            // Link from Tortalia to the collaborative module.
            CommandMenuManager.LiaisonTortaliaVersCollaboratifCommand = LanceurCollaboratifDepuisTortalia.CreerDelegateCommandLancementCollaboratifDepuisTortalia(typeof(CommandMenuManager));

            // Fixed-asset migration, transfer and reintegration commands for the web side each
            // come from their own launcher.
            CommandMenuManager.MigrationImmobilisationsVersWebCommand = LanceurMigrationImmobilisationsVersWeb.CreerDelegateCommandLancementMigrationImmobilisationsVersWeb(typeof(CommandMenuManager));
            // Transfer of fixed-asset entries to the web side.
            CommandMenuManager.TransfertEcrituresImmobilisationsWebCommand = LanceurTransfertEcrituresImmobilisationsWeb.CreerDelegateCommandLancementTransfertEcrituresImmobilisationsWeb(typeof(CommandMenuManager));
            // Reintegration of web fixed assets.
            CommandMenuManager.ReintegrationImmobilisationsWebCommand = LanceurReintegrationImmobilisationsWeb.CreerDelegateCommandLancementReintegrationImmobilisationsWeb(typeof(CommandMenuManager));
            // On-premise-to-Live data export assistant.
            CommandMenuManager.ExportDonneesOnPremiseVersLiveCommand = LanceurAssistantExportDonneesVersLive.CreerDelegateCommandExportDonneesOnPremiseVersLiveCommand(typeof(CommandMenuManager));
            // Migration of GEF documents to PFD.
            CommandMenuManager.MigrerDocumentsGEFversPFDCommand = LanceurMigrationDocumentsGEFversPFD.CreerDelegateCommandMigrerDocumentsGEFversPFD(typeof(CommandMenuManager));

            // Dashboard migration at domain and at folder level share LanceurTableauBordMigration.
            CommandMenuManager.MigrationTbbDomaineCommand = LanceurTableauBordMigration.CreerDelegateCommandMigrationTbbDomaine(typeof(CommandMenuManager));
            // Folder-level dashboard migration.
            CommandMenuManager.MigrationTbbDossierCommand = LanceurTableauBordMigration.CreerDelegateCommandMigrationTbbDossier(typeof(CommandMenuManager));
            // These two commands open web pages through their launchers.
            CommandMenuManager.MesBanquesCommand = LanceurMesBanques.CreerDelegateCommandOuvrirPageWeb(typeof(CommandMenuManager));
            // Cockpit web page command.
            CommandMenuManager.CockpitCommand = LanceurCockpit.CreerDelegateCommandOuvrirPageWeb(typeof(CommandMenuManager));

            // This factory is named ChangerMotDePasse rather than following the
            // CreerDelegateCommand pattern, but it still receives the CommandMenuManager type and
            // returns the command.
            CommandMenuManager.ChangerMotPasseCommand = LanceurChangementMotDePasse.ChangerMotDePasse(typeof(CommandMenuManager));

            // Visa d'Exercices Manuels
            CommandMenuManager.AnnulerVisaExoContratCommand = LanceurVisaExoContrat.CreerDelegateCommandAnnulerVisaExoContrat(typeof(CommandMenuManager));
            // Contract and loan visa cancellation use two separate launchers.
            CommandMenuManager.AnnulerVisaExoEmpruntCommand = LanceurVisaExoEmprunt.CreerDelegateCommandAnnulerVisaExoEmprunt(typeof(CommandMenuManager));
            // Dashboard setup and usage open two different web pages from LanceurTableauDeBord.
            CommandMenuManager.TableauDeBordParametrageCommand = LanceurTableauDeBord.CreerDelegateCommandOuvrirPageWebParametrage(typeof(CommandMenuManager));
            // Dashboard usage page.
            CommandMenuManager.TableauDeBordUtilisationCommand = LanceurTableauDeBord.CreerDelegateCommandOuvrirPageWebUtilisation(typeof(CommandMenuManager));
            // Debug tool for collaborative synchronisation.
            CommandMenuManager.OutilDebugSynchroCollaborativeCommand = OutilDebugSynchroCollaborativeCommand.CreerDelegateCommandOutilEchangeCollaboratif(typeof(CommandMenuManager));

            // DAS2 command.
            CommandMenuManager.DAS2Command = LanceurDAS2.CreerDelegateCommandOuvrirDAS2(typeof(CommandMenuManager));
            // Document tray command.
            CommandMenuManager.DocumentBannetteCommand = LanceurDocumentBannette.CreerDelegateCommandOuvrirBannetteDocument(typeof(CommandMenuManager));
            // Tortalia Live publication command.
            CommandMenuManager.OuvrirPublicationTortaliaLiveCommand = LanceurPublicationTortaliaLive.CreerDelegateCommandOuvrirPublicationTortaliaLive(typeof(CommandMenuManager));

            // SugestionEvolution
            CommandMenuManager.SuggererEvolutionsCommand = LanceurDemandeEvolution.CreerDelegateCommandOuvrirPageWebOuModaleSaisiePreference(typeof(CommandMenuManager));

            //Suppression Exercices
            CommandMenuManager.SuppressionExercicesCommand = LanceurSuppressionExercices.CreerDelegateCommandOuvrirSuppressionExercices(typeof(CommandMenuManager));
            // Both exercise-deletion properties are produced by the same factory method, so they
            // differ only in which menu property holds them.
            CommandMenuManager.SuppressionExercicesDossierCommand = LanceurSuppressionExercices.CreerDelegateCommandOuvrirSuppressionExercices(typeof(CommandMenuManager));

            // Opens the notepad web page.
            CommandMenuManager.OuvrirPageWebBlocNotesCommand = LanceurBlocNotes.CreerDelegateCommandOuvrirPageWebBlocNotes(typeof(CommandMenuManager));

            // Online document retrieval exists in a single-folder and a multi-folder variant from
            // the same launcher.
            CommandMenuManager.RecupererDocumentsEnLigneDossierCommand = LanceurRecuperationDocumentsEnLigne.CreerDelegateCommandRecupererDocumentsEnLigneDossier(typeof(CommandMenuManager));
       
            // Multi-folder variant.
            CommandMenuManager.RecupererDocumentsEnLigneMultiDossierCommand = LanceurRecuperationDocumentsEnLigne.CreerDelegateCommandRecupererDocumentsEnLigneMultiDossier(typeof(CommandMenuManager));

            // Discovery space command.
            CommandMenuManager.EspaceDecouverteCommand = LanceurEspaceDecouverte.CreerDelegateCommandEspaceDecouverte(typeof(CommandMenuManager));

            // Client space and training site commands.
            CommandMenuManager.EspaceClientCommand = LanceurEspaceClient.CreerDelegateCommandEspaceClient(typeof(CommandMenuManager));
            // Training site.
            CommandMenuManager.SiteFormationCommand = LanceurSiteFormation.CreerDelegateCommandSiteFormation(typeof(CommandMenuManager));

            // Etats financiers : le paramètre de la commande est le nom de l'état.
            CommandMenuManager.LaunchEtatsFinanciersReportCommand = LanceurEtatsFinanciers.LaunchReportingEtatsFinanciersCommand(typeof(CommandMenuManager));
        }

        /// <summary>
        /// Loaded handler. In FAH mode it does nothing. Otherwise a configuration given on the
        /// command line takes priority, and the last used configuration is loaded only when none
        /// was given.
        /// </summary>
        private void MainWindow_Loaded(object sender, System.Windows.RoutedEventArgs e)
        {
            // FAH mode skips client configuration loading entirely.
            if(!ApplicationHelper.EstModeFAH)
            {
                // Picks command-line configuration over the last used one.
                if (ConfigurationClientTraitement.ConfigurationCommandLinePresent)
                {
                    // Command-line configuration is loaded.
                    ConfigurationClientTraitement.ChargementConfigurationCommandLine();
                }
                else
                {
                    // Fallback when no command-line configuration is present.
                    ConfigurationClientTraitement.ChargeDerniereConfigUtilisee();
                }
            }
        }

        /// <summary>
        /// Initialise le tableau associant le nom de l'icône à son fichier
        /// </summary>
        private void InitialiseCorrespondanceBitmapXaml()
        {
            //Associer les icônes dans les écrans compta à leurs nouveaux noms
            NativeIcons.Add("C_SAISECRI", "IconeEcrire");
            // Some different codes share one icon name: C_CONSREV and C_VOIRVISAR both map to
            // IconeIsarevise, and I_AJOUTLIG and I_INSERLIG both map to IconeAjoutElement. Keys
            // are stored as written, so the mixed-case I_Calculat key keeps that exact casing.
            NativeIcons.Add("C_SAISBORD", "IconeEcrire2");
            NativeIcons.Add("C_GLIVRE", "IconeLivreFermeVert");
            NativeIcons.Add("C_CPTE", "IconeParametragePlanComptable");
            NativeIcons.Add("C_ECRIPERIO", "IconeCalendrier");
            NativeIcons.Add("C_LIAIBAN", "IconeLiaisonBancaire");
            NativeIcons.Add("C_BALAN", "IconeConsultBalance");
            NativeIcons.Add("C_JNX", "IconeConsultJournaux");
            NativeIcons.Add("C_RECHECRI", "IconeRechercheEcriture");
            NativeIcons.Add("C_SAISIM", "IconeSaisieImmobilisation");
            NativeIcons.Add("C_CONSIM", "IconeConsultImmo");
            NativeIcons.Add("C_CONSCONTRAT", "IconeConsultContrat");
            NativeIcons.Add("C_CONSEMP", "IconeConsultEmprunt");
            NativeIcons.Add("C_STOCK", "IconeStockGenerique");
            NativeIcons.Add("C_ETAT", "IconeResultatComptable");
            NativeIcons.Add("C_TBLBORD", "IconeEcranAccueil");
            NativeIcons.Add("C_CONSREV", "IconeIsarevise");
            NativeIcons.Add("C_DIDACACHAT", "IconeEcrireAchat");
            NativeIcons.Add("C_DIDACVENTE", "IconeEcrireVente");
            NativeIcons.Add("C_DIDACREGLTCLT", "IconeEcrireTresorerie");
            NativeIcons.Add("C_CONSBALANA", "IconeConsultBalanceAnalytique");
            NativeIcons.Add("C_COMMBAL", "IconeCommentaireBalance");
            NativeIcons.Add("C_CUMUL", "IconeSomme");
            NativeIcons.Add("I_DATE_HEURE", "IconeEcheance");
            NativeIcons.Add("C_VOIRVISA", "IconeHorsIsarevise");
            NativeIcons.Add("C_VOIRVISAR", "IconeIsarevise");
            NativeIcons.Add("C_COMMECRI", "IconeCommentaireEcriture");
            NativeIcons.Add("I_AJOUTLIG", "IconeAjoutElement");
            NativeIcons.Add("I_SUPPRLIG", "IconeSuppressionElements");
            NativeIcons.Add("I_RETABLIR", "IconeRetourOrigine");
            NativeIcons.Add("I_INSERLIG", "IconeAjoutElement");
            NativeIcons.Add("I_Calculat", "IconeCalculatrice");
            NativeIcons.Add("I_FERMER", "IconePorteDeSortie");
        }

        #endregion Private
    }
}
