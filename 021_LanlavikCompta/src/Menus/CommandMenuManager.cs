/*
 * Exposes the accounting application's menu entries as static ICommand objects and sends their
 * work either to local handlers or to a shared MenuDelphiInterop object that runs named actions.
 * Most command properties build a UIDelegateCommand on first read, keep it in a private static
 * field and return that same instance on later reads, so a given entry always yields one shared
 * object. Handlers may check a user right through AppelCommandeSiAutorise before passing an action
 * name and a parameter string to the interop object, which is itself created once on first use.
 * Opening a folder uses a settable delegate to choose between logging out and closing every view,
 * saving, running exit handling and then offering a new folder choice. Some commands are plain
 * settable properties, so other code must assign them before they can be used.
 */
using System.Windows.Input;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.Transverses.Droits;
using Lanlavik.Compta.Interop.Menus;
using Lanlavik.Data;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Host;
using Lanlavik.Windows.Input;
using Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers;
using Lanlavik.Configuration;

namespace Lanlavik.Compta.Menus
{
    public static partial class CommandMenuManager
    {
        /// <summary>
        /// Single shared interop object behind the MenuDelphi property. It stays null until the
        /// first read of that property creates it, and every interop call in this class goes
        /// through that property rather than this field.
        /// </summary>
        private static MenuDelphiInterop _menuDelphi;

        /// <summary>
        /// Cache for OuvrirDossierCommand. It is null until the property's first get, which stores
        /// the UIDelegateCommand here so that later reads return the same object.
        /// </summary>
        private static ICommand _ouvrirDossierCommand;

        /// <summary>
        /// Cache for SauvegarderDossierCommand. It is filled on the first read of that property and
        /// reused afterwards.
        /// </summary>
        private static ICommand _sauvegarderDossierCommand;

        /// <summary>
        /// Cache for SauvegarderDossierPourMaintenanceCommand. It follows the same create-once
        /// pattern as the other caches.
        /// </summary>
        private static ICommand _sauvegarderDossierPourMaintenanceCommand;

        /// <summary>
        /// Cache for SauvegarderDossierEMailCommand. Its getter builds a command whose handler
        /// calls SauvegarderDossierEMailCommandExecuted.
        /// </summary>
        private static ICommand _sauvegarderDossierEMailCommand;

        /// <summary>
        /// Declared without an initializer like the caches above, so it starts as null.
        /// </summary>
        private static ICommand _sauvegarderDossierSLCommand;

        /// <summary>
        /// Separateur utilisé pour l'execution d'une commande (venant de la sauvegarde personnalisée)
        /// </summary>
        private const string separateurCmdSvg = "%#&";

        /// <summary>
        /// None of the ICommand fields in this class has an initializer, so each one is null until
        /// it is assigned. The lazy getters rely on that null to know that a command has not been
        /// built yet.
        /// </summary>
        private static ICommand _remonterDossierAutomatiqueCommand;

        private static ICommand _sauvegarderDossierAutomatiqueCommand;

        private static ICommand _sauvegarderDossierAutomatiqueIndivCommand;

        private static ICommand _remonterDossierCommand;

        private static ICommand _supprimerDossierCommand;

        private static ICommand _ecranAccueilCommand;

        private static ICommand _siteDuComptableCommand;

        private static ICommand _parametrageExerciceCommand;

        private static ICommand _exercicesModePartenaire;

        private static ICommand _selectionPeriodesTravailCommand;

        private static ICommand _saisieParametragePCCommand;

        private static ICommand _saisiePlanComptableTableauCommand;

        private static ICommand _saisiePlanComptableTVACommand;

        private static ICommand _exportPCCommand;

        private static ICommand _importPCCommand;

        private static ICommand _parametragePCCommand;

        private static ICommand _parametrageJnxCommand;

        private static ICommand _parametrageIsareviseCommand;

        private static ICommand _parametrageDiffusionCommand;

        private static ICommand _restaurationDiffusionCommand;

        private static ICommand _parametrageFeuilTrvCommand;

        private static ICommand _saisiePieceCommand;

        private static ICommand _saisieBordereauCommand;

        private static ICommand _saisieAchatsCommand;

        private static ICommand _saisieVentesCommand;

        private static ICommand _saisieTresorerieCommand;

        private static ICommand _saisieOperationsDiversesCommand;

        private static ICommand _saisieReleveBancaireCommand;

        private static ICommand _saisieBalanceCommand;

        private static ICommand _mesEditionsCommand;

        private static ICommand _mesEditionsNouveauCommand;

        private static ICommand _envoiEchangesPrestatairesSansConditionDossierCommand;

        private static ICommand _receptionEchangesPrestatairesCommand;

        private static ICommand _historiqueSynchroEchangesClientsAutonomesAuxiliairesCommand;

        private static ICommand _cynebexEnvoyerCommand;

        private static ICommand _cynebexRecevoirCommand;

        private static ICommand _cynebexAccessCommand;

        private static ICommand _saisieClient;

        private static ICommand _saisieFournisseur;

        private static ICommand _saisieSalarie;

        private static ICommand _saisieTableauTiers;

        private static ICommand _consultationBalanceCommand;

        private static ICommand _consultationBalFourCommand;

        private static ICommand _consultationBalClientCommand;

        private static ICommand _consultationBalRevisionCommand;

        private static ICommand _consultationGLCommand;

        private static ICommand _consultationJournauxCommand;

        private static ICommand _rechercherEcritureCommand;

        private static ICommand _consultationBalanceAnalytiqueCommand;

        private static ICommand _consultationCalculsAnalytiquesCommand;

        private static ICommand _consultationGLAnalytiqueCommand;

        private static ICommand _repartitionActiviteSurAutresCommand;

        private static ICommand _modeleEcritureCommand;

        private static ICommand _libellesAutomatiqueCommand;

        private static ICommand _libellesReconnaissanceCommand;

        private static ICommand _libellesRubriquesCommand;

        private static ICommand _libellesCategoriesCommand;

        private static ICommand _ecrituresPeriodiquesCommand;

        private static ICommand _importAutreLogicielParametrageCommand;

        private static ICommand _importFacturesCommand;

        private static ICommand _importEcrituresTortaliaCommand;

        private static ICommand _interfaceScanFactCommand;

        private static ICommand _interfaceYoozCommand;

        private static ICommand _eICDematExpertCommand;

        private static ICommand _eICDematExpertIntegrationDEXCommand;

        private static ICommand _eICTVSExpertCommand;

        private static ICommand _eICCotTNSCommand;

        private static ICommand _consultationPlusValuesImmobilisationCommand;

        private static ICommand _reglementsFournisseursCommand;

        private static ICommand _lettrageAutomatiqueCommand;

        private static ICommand _delettrageCommand;

        private static ICommand _anomalieDeLettrageCommand;

        private static ICommand _calculEtDeclarationCommand;

        private static ICommand _parametrageTVASTDCommand;

        private static ICommand _parametrageCodeTVACommand;

        private static ICommand _ParametrageApplicationGeneraleCommand;

        private static ICommand _ParametrageLibelleEditionCommand;

        private static ICommand _ParametrageSvgParamGenerauxCommand;

        private static ICommand _IntegrationAutreLogicielCommand;

        private static ICommand _parametrageIntervalleCompteCommand;

        private static ICommand _parametrageCynebexComptaCommand;

        private static ICommand _parametrageTortaLiaCollaboratifRubanCommand;

        private static ICommand _parametrageCynebexSynchroCommand;

        private static ICommand _parametrageCynebexSynchroIndivCommand;

        private static ICommand _parametrageServeursCommand;

        private static ICommand _initEmplacementDossierCommand;

        private static ICommand _modifStatutDossierCommand;

        private static ICommand _resultatsComptablesCommand;

        private static ICommand _tableauxDeBordCommand;

        private static ICommand _dateValidationTdbCommand;

        private static ICommand _previsionsTresorerieCommand;

        private static ICommand _saisiePrevisionsBudgetairesCommand;

        private static ICommand _editionsPrevisionsBudgetairesCommand;

        private static ICommand _stockageSituationsCommand;

        private static ICommand _suppressionEcrituresSituationsCommand;

        private static ICommand _suppressionEcritureExerciceCommand;

        private static ICommand _editionsBilanProjeteCommand;

        private static ICommand _editionsEtatsFinanciersCommand;

        private static ICommand _editionsLiassesFiscalesCommand;

        private static ICommand _editionsPVAGOCommand;

        private static ICommand _editionsEtatsDeGestionCommand;

        private static ICommand _traitementECRCommand;

        private static ICommand _traitementECRMAJCommand;

        private static ICommand _editionsAnnexesCommand;

        private static ICommand _editionsAnalytiquesResultatCommand;

        private static ICommand _simulateurFiscalCommand;

        private static ICommand _simulationEmpruntTravauxCommand;

        private static ICommand _saisieImmobilisationCommand;

        private static ICommand _consultationImmobilisationCommand;

        private static ICommand _calculAmortissementsImmobilisationCommand;

        private static ICommand _passageEcrituresImmobilisationCommand;

        private static ICommand _controlesEcartsImmobilisationCommand;

        private static ICommand _impressionImmobilisationCommand;

        private static ICommand _simulationQuatreAnsImmobilisationCommand;

        private static ICommand _passageForfaitReelImmobilisationCommand;

        private static ICommand _interfaceImmobilisationCommand;

        private static ICommand _renumerotationImmobilisationCommand;

        private static ICommand _planComptableImmobilisationCommand;

        private static ICommand _saisieEmpruntMultiCommand;

        private static ICommand _saisieContratMultiCommand;

        private static ICommand _planComptableEmpruntCommand;

        private static ICommand _consultationEmpruntCommand;

        private static ICommand _consultationEmpruntClotureCommand;

        private static ICommand _saisieEngagementsEmpruntCommand;

        private static ICommand _impressionEmpruntCommand;

        private static ICommand _planComptableContratCommand;

        private static ICommand _consultationContratCommand;

        private static ICommand _consultationContratClotureCommand;

        private static ICommand _impressionContratCommand;

        private static ICommand _simulationEmpruntCommand;

        private static ICommand _paramStockApproCommand;

        private static ICommand _saisieLignesStockCommand;

        private static ICommand _transfertStockCommand;

        private static ICommand _impressionStockCommand;

        private static ICommand _impressionIsastockCommand;

        private static ICommand _consultationAvancementSaisieParJournalCommand;

        private static ICommand _impressionRevisionCommand;

        private static ICommand _parametrageRevisionCommand;

        private static ICommand _clotureCommand;

        private static ICommand _modifierTypeCompteCommand;

        private static ICommand _validationEcrituresCommand;

        private static ICommand _paramPlaquetteCommand;

        private static ICommand _editionsPlaquetteCommand;

        private static ICommand _editionsCotisationsMSACommand;

        private static ICommand _suiviDesDFICommand;

        private static ICommand _groupesDeTachesCommand;

        private static ICommand _demandesDeTravauxPosteCommand;

        private static ICommand _demandesDeTravauxBureauCommand;

        private static ICommand _demandesDeTravauxAtelierCommand;

        private static ICommand _preferenceAffichageCommand;

        private static ICommand _preferenceCommand;

        private static ICommand _liensEtalonCommand;

        private static ICommand _proprietesEtalonCommand;

        private static ICommand _ConsultationReleveBancaireEnAttenteCommand;

        private static ICommand _saisieQuantiteAnaCommand;

        private static ICommand _parametrageQuantiteAnaCommand;

        private static ICommand _parametrageModeleSaisieQteAnaCommand;

        private static ICommand _saisieActiviteCommand;

        private static ICommand _actualisationEtalonCommand;

        private static ICommand _actualisationEtalonDelphiCommand;

        private static ICommand _scenarioActualisationEtalonCommand;

        private static ICommand _paramerterScenarioActuPrefUtilCommand;

        private static ICommand _scenarioActualisationEtalonDelphiCommand;

        private static ICommand _scenarioActualisationEntrepriseCommand;

        private static ICommand _harmonisationDossierCommand;

        private static ICommand _harmonisationListeDossiersCommand;

        private static ICommand _scenariosharmonisationCommand;

        private static ICommand _scenariosharmonisationAdministrationCommand;

        private static ICommand _MAJEtalonGroupeCommand;

        private static ICommand _preferenceInternetCommand;

        private static ICommand _preferenceMotPasseSocieCommand;

        private static ICommand _paramImmoCommand;

        private static ICommand _paramStocksCommand;

        private static ICommand _configImprimanteCommand;

        private static ICommand _paramSauvegardeCommand;

        private static ICommand _paramSvgGedCommand;

        private static ICommand _paramTBordCommand;

        private static ICommand _interfaceSBalanceCommand;

        private static ICommand _interfaceSortieEcritureCommand;

        private static ICommand _consolidationSortieCommand;

        private static ICommand _consolidationEntreeCommand;

        private static ICommand _interfaceSGenEtatCommand;

        private static ICommand _interfaceExportFECCommand;

        private static ICommand _importContratCommand;

        private static ICommand _importEmpruntCommand;

        private static ICommand _blocNotesDossierCommand;

        private static ICommand _histoInterfacesCommand;

        private static ICommand _consultationRapportsCommand;

        private static ICommand _consultationRapportsMultiDossierCommand;

        private static ICommand _archiSupprExoCommand;

        private static ICommand _supprimerExoArchiveCommand;

        private static ICommand _remonterExoArchiveCommand;

        private static ICommand _archiverExoCommand;

        private static ICommand _assistanceADistanceCommand;

        private static ICommand _poserQuestionSupportCommand;

        private static ICommand _isamaintCommand;

        private static ICommand _supportCommand;

        private static ICommand _administrationCommand;

        private static ICommand _conceptionCommand;

        private static ICommand _typeConventionCommand;

        private static ICommand _saisiePartenaireCommand;

        private static ICommand _analyseVerrouCommand;

        private static ICommand _visuPersConnecteesCommand;

        private static ICommand _supprPannesCommand;

        private static ICommand _forcerRecalcEtatsCommand;

        private static ICommand _utilitaireAuthentificationLanlavikCommand;

        private static ICommand _infosBBSEtMajCommand;

        private static ICommand _informationsParametragesCommand;

        private static ICommand _aProposCommand;

        private static ICommand _interfaceSortieTVSExpertCommand;

        private static ICommand _ouvertureArmoireGEDCommand;

        private static ICommand _preferencesGEDCommand;

        private static ICommand _parametrageReleveBancaireCommand;

        private static ICommand _changementDePosteCommand;

        private static ICommand _gestionTachesPlanifieesCommand;

        private static ICommand _saisieRolesCommand;

        private static ICommand _saisieUtilisateursCommand;

        private static ICommand _saisieDroitsCommand;

        private static ICommand _interfaceEntreeGenerateurCommand;

        private static ICommand _interfaceImportEdiTdfcCommand;

        private static ICommand _editionCtrleEcartEmpruntCommand;

        private static ICommand _editionCtrleEcartContratCommand;

        private static ICommand _atelierEditionsGroupeTachesCommand;

        private static ICommand _atelierEditionsParametrageImprimanteCommand;

        private static ICommand _atelierEditionsParametragePrioSiteCommand;

        private static ICommand _atelierEditionsAutresParametresCommand;

        private static ICommand _atelierEditionsLancementTraitementBureauCommand;

        private static ICommand _atelierEditionsLancementTraitementAtelierCommand;

        private static ICommand _atelierEditionsArretTraitementCommand;

        private static ICommand _atelierEditionsDemandeTravauxPosteCommand;

        private static ICommand _atelierEditionsDemandeTravauxBureauCommand;

        private static ICommand _atelierEditionsDemandeTravauxAtelierCommand;

        private static ICommand _atelierEditionsTraitementDemandeTravauxPosteCommand;

        private static ICommand _atelierEditionsTraitementDemandeTravauxBureauCommand;

        private static ICommand _atelierEditionsTraitementDemandeTravauxAtelierCommand;

        private static ICommand _dictionnairesFormesEtatsCommand;

        private static ICommand _sauvegardeEtatsFormesCommand;

        private static ICommand _remonterEtatsFormesCommand;

        private static ICommand _sauvegardeAutomatiqueGEZCommand;

        private static ICommand _rechercherVariableCommand;

        private static ICommand _rechercherLienDictionnaireCommand;

        private static ICommand _forcerCalculDictionnairesCommand;

        private static ICommand _dictionnairesACalculerEntreeDossierCommand;

        private static ICommand _preferencesEtatsCommand;

        private static ICommand _differenceGENGEZCommand;

        private static ICommand _miseAJourDtModifEtatsCommand;

        private static ICommand _detecterFormeNonUtiliseeCommand;

        private static ICommand _migrateurFormeCommand;

        private static ICommand _migrateurEtatCommand;

        private static ICommand _declotureTVACommand;

        private static ICommand _annulerTeletransmissionTVACommand;

        private static ICommand _harmoANouveauClientPrestCommand;

        private static ICommand _declotureExerciceCommand;

        private static ICommand _annulerArreterMensuelCommand;

        private static ICommand _supprDonneesModulesCommand;

        private static ICommand _regenererCleAuthenCommand;

        private static ICommand _regenererCleSsoBSDCommand;

        private static ICommand _passerImmoMixteEnFiscalGestionCommand;

        private static ICommand _nombreDeJoursCalculCommand;

        private static ICommand _controleTemoinAmortissementCommand;

        private static ICommand _regenererAmortissementsGestionCommand;

        private static ICommand _suppressionImmoClotureeCommand;

        private static ICommand _genererAmortissementsAnterieursCommand;

        private static ICommand _recalculAmortissementsEcartsAnterieursCommand;

        private static ICommand _verifierCoherenceDonneesImmoCommand;

        private static ICommand _controleAmortissementsExoEnCoursCommand;

        private static ICommand _mAJValeurResiduelleEnImmoCommand;

        private static ICommand _copieDonneesFiscalesImmoMixtes2ndContexteCommand;

        private static ICommand _mAJTypeAmortissementFiscalEnMixteCommand;

        private static ICommand _mAJTypeAmortissementFiscalGestionEnMixteCommand;

        private static ICommand _majNoNationalCommand;

        private static ICommand _supprimerEmpruntClosCommand;

        private static ICommand _supprimerContratClosCommand;

        private static ICommand _outilsParametrageIsareviseCommand;

        private static ICommand _outilsDossierIsareviseCommand;

        private static ICommand _outilDomaineREVBellatroReviseCommand;

        private static ICommand _supprCptNonUtilisesCommand;

        private static ICommand _supprActiNonUtiliseesCommand;

        private static ICommand _moulinetteLotDossierCommand;

        private static ICommand _SauvegardeLotDossierCommand;

        private static ICommand _remonteeLotDossierSansFicheClientCommand;

        private static ICommand _defusionDossierGCCommand;

        private static ICommand _RenumerotationDossierCommand;

        private static ICommand _RetaillageCompteCommand;

        private static ICommand _SupprimerLesPannesCommand;

        private static ICommand _PurgeGEDossierInexistantCommand;

        private static ICommand _PurgeGEValeurVideCommand;

        private static ICommand _GenererTableVideCommand;

        private static ICommand _VerifBackupSQLCommand;

        private static ICommand _duplicationDossierCommand;

        private static ICommand _duplicationMultipleDossierCommand;

        private static ICommand _majParRequeteSQLCommand;

        private static ICommand _depannageSuppressionDossierCommand;

        private static ICommand _suppressionDoublonsCommand;

        private static ICommand _supportAnalytiqueCoherenceCommand;

        private static ICommand _suppressionDossierEnLotCommand;

        private static ICommand _suppressionConnexionCollaCommand;

        private static ICommand _restructurerTableCommand;

        private static ICommand _depannageProcessusDeClotureCommand;

        private static ICommand _ctrlCoherenceListeDossierCommand;

        private static ICommand _purgeHistoSuppressionCommand;

        private static ICommand _regenererSecretCommand;

        private static ICommand _initialiserCommunicationPlateformeCommand;

        private static ICommand _demanderCodeTempoCommand;

        private static ICommand _administrationFahCommand;

        private static ICommand _authentificationPIViaCodeTempoCommand;

        private static ICommand _supportEXOCoherenceCommand;

        private static ICommand _importSituationCommand;

        private static ICommand _affectationCodeTVACommand;

        private static ICommand _statistiqueEcritureCommand;

        private static ICommand _doublonEcritureCommand;

        private static ICommand _recodifierRadicalCompteCommand;

        private static ICommand _detectionLibelleCompteIncorrectCommand;

        private static ICommand _detectionDoublonEcritureGCCommand;

        private static ICommand _loadTestsLaucnherCommand;

        private static ICommand _publicationClientsAutonomes;

        private static ICommand _recalculerBalanceExerciceCommand;

        private static ICommand _paramCaisseCategorieCommand;

        private static ICommand _parametrageTortaliaCollaboratifCommand;

        private static ICommand _ParamCaisseModeReglementCommand;

        private static ICommand _parametragePublicationFichiersCommand;

        private static ICommand _historiqueConnexionCommand;

        private static ICommand _parametrageMesBanquesCommand;

        private static ICommand _fusionnerDoublonsCoordonneesBancairesCommand;

        /// <summary>
        /// This is the last field in the list of cached commands. Like the others it is static, so
        /// a single value is shared across the whole application domain rather than one per window
        /// or per form.
        /// </summary>
        private static ICommand _HorsDossierCommand;

        /// <summary>
        /// Accės au MenuDelphiInterop permettant de lancer les actions (objet unique à l'application).
        /// </summary>
        private static MenuDelphiInterop MenuDelphi
        {
            // Lazy getter. The first access builds the interop object and later accesses return
            // that same instance, so all interop calls made by this class reach one object.
            get
            {
                // Null means no caller has read this property yet. Once the field is set, this
                // branch is skipped on every later read.
                if (_menuDelphi == null)
                {
                    // Built with the argument true. This is the only place the object is created,
                    // so whatever that flag selects stays fixed for the lifetime of the shared
                    // instance.
                    _menuDelphi = new MenuDelphiInterop(true);
                }
                return _menuDelphi;
            }
        }

        /// <summary>
        /// Autorise la mise à jour de la date de modification du dossier
        /// </summary>
        public static bool AutoriseMajDtModifDossier
        {
            // Plain static auto-property with no extra logic. It reads false until some caller
            // sets it, and the value is shared application-wide.
            get;
            set;
        }

        /// <summary>
        /// Appelle la commande Delphi si l'utilisateur possŹde les droits suffisants
        /// </summary>
        /// <param name="commande">Nom de la commande à exécuter</param>
        /// <param name="parametres">Paramčtres ŕ passer ŕ la commande</param>
        /// <param name="identifiantDroit">Identifiant du droit utilisé pour ce contrōle</param>
        public static void AppelCommandeSiAutorise(string commande, string parametres, string identifiantDroit)
        {
            // The rights check comes first, so a user without the right never reaches the interop
            // call. The outcome depends only on the identifier passed in, for example
            // IdentifiantsFonctionnalites.Composites.SauvegarderDossier from the save handler
            // below.
            if (ManagerDroitsCompta.Droit(identifiantDroit))
            {
                // Passes the action name and the parameter string on unchanged. Callers such as
                // SauvegarderDossierCommandExecuted pass an empty string when the action needs no
                // parameters.
                MenuDelphi.Executer(commande, parametres);
            }
            else
            {
                // Refusal path: a warning built from a localised resource key is shown and nothing
                // runs. The method returns void, so callers cannot tell that the action was
                // skipped.
                DialogBox.Warning(ApplicationResources.Instance.GetString("Common.Droits.Droits.FonctionaliteNonAutorisee"));
            }
        }

        /// <summary>
        /// Commande Ouvrir le dossier
        /// </summary>
        public static ICommand OuvrirDossierCommand
        {
            // Lazy getter. The first read creates the command and every later read returns the
            // cached instance.
            get
            {
                // A null cache means the command has not been created yet.
                if ((_ouvrirDossierCommand == null))
                {
                    // The command is named after its property and carries this class as its owner
                    // type. Its handler ignores the command parameter and always runs
                    // OuvrirDossierCommandExecuted.
                    _ouvrirDossierCommand = new UIDelegateCommand(
                        nameof(OuvrirDossierCommand),
                        typeof(CommandMenuManager),
                        (commandParameter) => { OuvrirDossierCommandExecuted(); });
                }
                // Returns the cached object, so all menu items or buttons bound to this property
                // share one command instance.
                return _ouvrirDossierCommand;
            }
        }

        /// <summary>
        /// Executation de la commande ouvrir le dossier
        /// </summary>
        private static void OuvrirDossierCommandExecuted()
        {
            // Starts on the close-and-reselect path. It is switched off only when the mono-société
            // delegate has been assigned and returns true.
            bool needDeconnection = true;
            // The delegate is optional. When no code has assigned it, this check is skipped and
            // needDeconnection stays true.
            if (EstBaseGCMonoSocieteCommand != null)
            {
                // Worked cases: a null delegate leaves true (close every view and choose a
                // folder), a delegate returning false sets true, and a delegate returning true
                // sets false (log out instead).
                if (EstBaseGCMonoSocieteCommand())
                {
                    needDeconnection = false;
                }
                else
                {
                    needDeconnection = true;
                }
            }

            // Two separate paths: close every view and pick another folder inside the application,
            // or log out through the shared logout command.
            if(needDeconnection)
            {
			    // Everything below depends on CloseAll returning true. When it returns false, the
			    // method ends with no save, no exit handling, no folder choice and no logout.
			    if (UIManager.CloseAll())
			    {
				    // Starts empty and collects the outcome of each later step, so a failure from
				    // the exit handling can stop the folder choice below.
				    BusinessResult busResult = new BusinessResult();

                    // In FAH configuration mode both the save and the exit handling are skipped.
                    // busResult then stays empty, reports success, and the folder choice still
                    // runs.
                    if (!ApplicationRules.EstConfigurationModeFAH(SetupParameters.Default.Client.ConfigurationTypeDefault))
                    {
                        // Nothing returned by this save call is merged into busResult, so only the
                        // PiloterSortieApplication result on the next line can stop the folder
                        // choice.
                        MenuDelphi.SauvegardeAvantSortieDossier();
                        // Verif Modif Statut dossier
                        busResult.Merge(FournisseurMetierComptaGeneApplicationManager.PiloterSortieApplication());
                    }

                    // The folder choice runs only when the merged result reports success so far.
                    // For example, a violation from the exit handling skips the choice but is
                    // still shown below.
                    if (busResult.IsSuccess)
                    {
                        // Opens the folder selection through the shared form proxy instance with a
                        // null argument and adds its outcome to the same result object.
                        busResult.Merge(UIFormProxy<ChoixEntreeDossierFormProxy>.Instance.LancerChoixDossier(null));
                    }

                    // Violations from the exit handling and from the folder choice are shown
                    // together in one display after both steps have had their chance to run. The
                    // second argument passed to ShowViolations is false.
                    if (busResult.HasViolations())
                    {
                        UIBusinessResultHelper.ShowViolations(busResult, false);
                    }
                }
            }
            else if(Lanlavik.Progiciel.Windows.Commands.LogoutCommand.CanExecute(null))
            {
                // Reached only when the mono-société delegate returned true. The logout runs only
                // if the command reports that it can execute; otherwise the method ends with
                // nothing done.
                Lanlavik.Progiciel.Windows.Commands.LogoutCommand.Execute(null);
            }

        }

        /// <summary>
        /// Est base commonauté mono-société
        /// </summary>
        public static EstBaseGCMonoSocieteCmd EstBaseGCMonoSocieteCommand { get; set; }

        /// <summary>
        /// Commande Ouvrir le dossier en seconde instance (Mono fenętre)
        /// </summary>
        public static ICommand OuvrirDossierSecondeInstanceCommand
        {
            // Settable and not created lazily here, so it stays null until other code assigns a
            // command. Bindings read whichever instance was assigned last.
            get;
            set;
        }

        /// <summary>
        /// Commande création d'un nouveau dossier
        /// </summary>
        public static ICommand CreerNouveauDossierCommand
        {
            // Same pattern as OuvrirDossierSecondeInstanceCommand: a command supplied by other
            // code, null until it is assigned.
            get;
            set;
        }

        /// <summary>
        /// Obtient la commande d'exécution de la sauvegarde du dossier.
        /// </summary>
        public static ICommand SauvegarderDossierCommand
        {
            // Lazy getter with the same create-once, reuse-afterwards pattern as
            // OuvrirDossierCommand.
            get
            {
                // A null cache means this is the first read, so the command is built now.
                if ((_sauvegarderDossierCommand == null))
                {
                    // The handler discards the command parameter and runs
                    // SauvegarderDossierCommandExecuted.
                    _sauvegarderDossierCommand = new UIDelegateCommand(
                        nameof(SauvegarderDossierCommand),
                        typeof(CommandMenuManager),
                        (commandParameter) => { SauvegarderDossierCommandExecuted(); });
                }
                return _sauvegarderDossierCommand;
            }
        }

        private static void SauvegarderDossierCommandExecuted()
        {
            // Saving is refused while the default presenter holds any view. With a count of 0 the
            // save continues; with 1 or more only the warning below appears.
            if (UIManager.DefaultPresenter.Count > 0)
            {
                // Asks the user to close the other tabs first. No save is attempted in this branch
                // and no rights check is made.
                DialogBox.Warning("Common.Forms.MsgAvertissementFermerAutresOnglets");
            }
            else
            {
                // Goes through the rights check: the miSauverSocie action runs with an empty
                // parameter string only if the SauvegarderDossier composite right is granted.
                // Otherwise the generic refusal warning appears.
                AppelCommandeSiAutorise(
                    "miSauverSocie",
                    "",
                    IdentifiantsFonctionnalites.Composites.SauvegarderDossier);
            }
        }


        /// <summary>
        /// Commande sauvegarde du dossier pour maintenance
        /// </summary>
        public static ICommand SauvegarderDossierPourMaintenanceCommand
        {
            // Lazy getter that builds and caches the maintenance-save command on the first read.
            get
            {
                // A null cache means no caller has asked for this command yet.
                if ((_sauvegarderDossierPourMaintenanceCommand == null))
                {
                    // The command parameter is ignored, and execution always goes to
                    // SauvegarderDossierPourMaintenanceCommandExecuted.
                    _sauvegarderDossierPourMaintenanceCommand = new UIDelegateCommand(
                        nameof(SauvegarderDossierPourMaintenanceCommand),
                        typeof(CommandMenuManager),
                        (commandParameter) => { SauvegarderDossierPourMaintenanceCommandExecuted(); });
                }
                return _sauvegarderDossierPourMaintenanceCommand;
            }
        }

        /// <summary>
        /// Execution de la commande de sauvegarde du dossier pour maintenance
        /// </summary>
        private static void SauvegarderDossierPourMaintenanceCommandExecuted()
        {
            // Unlike the ordinary save, this path calls the interop object directly, with no
            // rights check and no test for open views in the default presenter.
            MenuDelphi.SauvegardeDossierPourMaintenance();
        }

        /// <summary>
        /// Commande sauvegarde du dossier via mail
        /// </summary>
        public static ICommand SauvegarderDossierEMailCommand
        {
            // Lazy getter that builds and caches the e-mail save command on the first read.
            get
            {
                // A null cache means the command has not been created yet.
                if ((_sauvegarderDossierEMailCommand == null))
                {
                    // The handler ignores the command parameter and calls
                    // SauvegarderDossierEMailCommandExecuted.
                    _sauvegarderDossierEMailCommand = new UIDelegateCommand(
                        nameof(SauvegarderDossierEMailCommand),
                        typeof(CommandMenuManager),
                        (commandParameter) => { SauvegarderDossierEMailCommandExecuted(); });
                }
                return _sauvegarderDossierEMailCommand;
            }
        }
    }
}
