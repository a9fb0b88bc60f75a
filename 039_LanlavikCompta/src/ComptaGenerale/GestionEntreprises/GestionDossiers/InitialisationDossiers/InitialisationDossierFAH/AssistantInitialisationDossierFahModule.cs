/*
 * Runs a desktop wizard that either creates a new accounting dossier or migrates an on-premise one
 * to the live platform. Its pages cover the company SIREN, billing confirmation, a backup token or
 * temporary code, and the company name, activity and fiscal year. OnInitialized first builds the
 * edited context entity, then attaches validation handlers to shared static page views, then
 * registers each page with a delegate that picks the next page from the current entries, and
 * finally reads licence and distributor data. Validation handlers run business rules and remote
 * lookups and put their errors into the event's BusinessResult. On finish,
 * ModeInitialisationNouveauClient selects one of two paths: synchronous dossier creation (create,
 * bill, initialise the GC domain) or the migration import.
 */
using Lanlavik.ComponentModel;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.Common.LibrairiesTechniques;
using Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers;
using Lanlavik.Compta.ComptaGenerale.Echanges.Plateforme;
using Lanlavik.Compta.ComptaGenerale.Echanges.Plateforme.EchangesFichiers;
using Lanlavik.Compta.ComptaGenerale.Echanges.Plateforme.TortaliaLive;
using Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.FicheEntreprise;
using Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.InitialisationDossierFAH;
using Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.InitialisationDossiers;
using Lanlavik.Compta.ComptaGenerale.GestionEntreprises.Distributeur;
using Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.InitialisationDossiers.Interop;
using Lanlavik.Compta.ComptaGenerale.GestionEntreprises.InitialisationDossiers;
using Lanlavik.Compta.ComptaGenerale.Migrations.MigrationOnPremiseVersLive;
using Lanlavik.Compta.ComptaGenerale.Migrations.MigrationOnPremiseVersLive.Import;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
using Lanlavik.Compta.ComptaGenerale.Utilitaires.ChangementPoste;
using Lanlavik.CFGIP.General.Parametres.Tiers;
using Lanlavik.CFGIP.General.Tiers;
using Lanlavik.Data;
using Lanlavik.Diagnostics;
using Lanlavik.Diagnostics.Tracing;
using Lanlavik.GC.External.Common;
using Lanlavik.Progiciel.Data.Licence;
using Lanlavik.ServiceModel;
using Lanlavik.Progiciel.ServiceModel;
using Lanlavik.Progiciel.Windows;
using Lanlavik.Windows;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Windows.Input;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows;

namespace Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.InitialisationDossiers.InitialisationDossierFAH
{
    /// <summary>
    /// CurrentItem wraps a ContexteAssistantInitDossierFah. Each of its sub-entities (TokenInfo,
    /// EntrepriseSirenInfo, NomEntrepriseInfo and so on) is the data bound to one wizard page.
    /// </summary>
    public class AssistantInitialisationDossierFahModule : Lanlavik.Windows.Data.UIItemModule<ContexteAssistantInitDossierFah, Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.InitialisationDossiers.InitialisationDossierFAH.AssistantInitialisationDossierFah.ContexteAssistantInitDossierFahView>
    {
        #region Properties

        /// <summary>
        /// Données du gestionnaire d'assistant.
        /// </summary>
        public WizardManager WizardManager
        {
            // Assigned once in the constructor. The same instance is handed to WizardPageManager,
            // so both objects work on one wizard state.
            get;
        }

        /// <summary>
        /// Gestionnaire d'assistant.
        /// </summary>
        public WizardPageManager WizardPageManager
        {
            // Holds the page graph built in InitialiserPageManager, the finish action, and the
            // form-closing action that the finish paths call.
            get;
        }

        /// <summary>
        /// Blocage de l'IHM si le module est en erreur.
        /// </summary>
        public bool EstInitModuleEnErreur
        {
            // Set to true only by RecupererDistributeur, when no distributor could be read on a
            // machine that TryIsEmployeeMachine does not recognise. Nothing in this class sets it
            // back to false.
            get; set;
        }

        /// <summary>
        /// Obtenir le titre de la page Selection OPtion Init Dossier
        /// </summary>
        public static string TitrePageSelectionOptionInitDossier
        {
            get
            {
                // The resource key depends on EstModeFAH: one text for the live variant, another
                // for the standalone variant. The lookup runs on every read and is not cached.
                return ApplicationHelper.EstModeFAH
                    ? ApplicationResources.Instance.GetString("ComptaGenerale.GestionEntreprises.GestionDossiers.InitialisationDossiers.InitialisationDossierFAH.AssistantInitialisationDossierFahForm.TitrePageSelectionOptionInitDossierTortaliaLive")
                    : ApplicationResources.Instance.GetString("ComptaGenerale.GestionEntreprises.GestionDossiers.InitialisationDossiers.InitialisationDossierFAH.AssistantInitialisationDossierFahForm.TitrePageSelectionOptionInitDossierTortaliaAutonome");
            }
        }

        /// <summary>
        /// Uses the same mode switch as TitrePageSelectionOptionInitDossier, for the text that
        /// presents the recovery code on the mode-choice control.
        /// </summary>
        public static string PresentationCodeRecuperation
        {
            get
            {
                return ApplicationHelper.EstModeFAH
                    ? ApplicationResources.Instance.GetString("ComptaGenerale.GestionEntreprises.GestionDossiers.InitialisationDossiers.InitialisationDossierFAH.ChoixModeInitialisationControl.PresentationCodeRecuperationTortaliaLive")
                    : ApplicationResources.Instance.GetString("ComptaGenerale.GestionEntreprises.GestionDossiers.InitialisationDossiers.InitialisationDossierFAH.ChoixModeInitialisationControl.PresentationCodeRecuperationTortaliaAutonome");
            }
        }

        /// <summary>
        /// Uses the same mode switch, for the label of the radio button that starts from an
        /// existing dossier.
        /// </summary>
        public static string InitialisationSourcePFIBoutonRadioDossierExistant
        {
            get
            {
                return ApplicationHelper.EstModeFAH
                    ? ApplicationResources.Instance.GetString("ComptaGenerale.GestionEntreprises.GestionDossiers.InitialisationDossiers.InitialisationDossierFAH.ChoixModeInitialisationControl.InitialisationSourcePFIBoutonRadioDossierExistantTortaliaLive")
                    : ApplicationResources.Instance.GetString("ComptaGenerale.GestionEntreprises.GestionDossiers.InitialisationDossiers.InitialisationDossierFAH.ChoixModeInitialisationControl.InitialisationSourcePFIBoutonRadioDossierExistantTortaliaAutonome");
            }
        }

        #endregion

        #region Constructors

        /// <summary>
        /// Only builds the two wizard managers. Pages, entities and handlers are created later in
        /// OnInitialized, because the pages take sub-entities of CurrentItem.
        /// </summary>
        public AssistantInitialisationDossierFahModule()
        {
            this.WizardManager = new WizardManager();
            this.WizardPageManager = new WizardPageManager(this.WizardManager);
        }

        #endregion

        #region UIItemModule overrides

        public override void OnInitialized()
        {
            // The base initialisation runs first, before CurrentEntity is assigned.
            base.OnInitialized();

            // Must run first. CreerPage receives sub-entities such as EntrepriseSirenInfo and
            // FacturationInfo, and the next-page delegates read CurrentItem, so the entity has to
            // exist before the pages are declared.
            this.InitialiserEntitePrincipale();

            // Handlers are attached before the first page is reached, so validation of any page
            // already goes through this module's handlers.
            this.InitialiserEvenementsValidationPages();

            // Declares every page and ends with AtteindrePremierePage.
            this.InitialiserPageManager();

            // Runs after the pages exist. It fills EstGCAuxiliaire, EstCOAuxiliaire, the type
            // field visibility and the distributor, which the bound views and the visibility
            // properties below read.
            this.InitialiserDonneesAssistant();
        }

        #endregion

        #region Private attributes

        /// <summary>
        /// Modèle d'entreprise récupéré à partir de l'api Siren (null si aucun résultat)
        /// </summary>
        private EntrepriseSiren _entrepriseSiren;

        /// <summary>
        /// Distributor read by RecupererDistributeur and kept unchanged when that read fails.
        /// FacturerEntreprise passes it to the billing mail, and the visibility and text properties
        /// at the end of the class read EstDistributeurLANLAVIK from it.
        /// </summary>
        private Lanlavik.CFGIP.General.Tiers.Distributeur _distributeur;

        /// <summary>
        /// Module dont les gestionnaires sont actuellement abonnés aux vues statiques de l'assistant.
        /// </summary>
        private static WeakReference<AssistantInitialisationDossierFahModule> _moduleAbonne;

        #endregion

        #region Private Methods

        /// <summary>
        /// Derives the company type settings from the installed licence, then loads the
        /// distributor.
        /// </summary>
        private void InitialiserDonneesAssistant()
        {
            // Only the live variant reads the licence. EstGCAuxiliaire comes from the GC helper;
            // EstCOAuxiliaire comes from whether the SaisiePiece module is active.
            if (ApplicationHelper.EstTortaliaLive())
            {
                BusinessResult<bool> legalResult = ApplicationGCHelper.EstLicenceGCAuxiliaire();
                // If the licence query fails, CheckBusinessResult reports the error and
                // EstGCAuxiliaire is not assigned here.
                if (CheckBusinessResult(legalResult))
                {
                    this.CurrentItem.EstGCAuxiliaire = legalResult.Value;
                }

                // True when the SaisiePiece licence module is not active for the installed
                // licence.
                this.CurrentItem.EstCOAuxiliaire = !Transverses.Droits.DroitsRules.EstModuleLicenceActif(ClientContext.Current.InstalledLicence.Modules, IdentifiantsModuleLicence.SaisiePiece);
            }

            // Outside live, the first operand is already true, so the || short-circuits before
            // either .Value is read. Whenever the type is fixed (not live, or an auxiliary
            // licence), the type field is hidden and EvaluerTypeFonctionnaliteEntreprise sets the
            // value itself; otherwise the field is shown.
            if (!ApplicationHelper.EstTortaliaLive() || this.CurrentItem.EstGCAuxiliaire.Value || this.CurrentItem.EstCOAuxiliaire.Value)
            {
                this.CurrentItem.EntrepriseSirenInfo.VisibiliteTypeDossier = Visibility.Hidden;

                this.EvaluerTypeFonctionnaliteEntreprise();
            }
            else
            {
                this.CurrentItem.EntrepriseSirenInfo.VisibiliteTypeDossier = Visibility.Visible;
            }

            // Runs for every variant, after the type settings.
            this.RecupererDistributeur();
        }

        /// <summary>
        /// Reads the current distributor through the factory's provider.
        /// </summary>
        private void RecupererDistributeur()
        {
            var distributeurResult = DistributeurFactory.DonnerFournisseurDistributeur().DonnerDistributeur();

            // On failure, _distributeur keeps its previous value.
            if (CheckBusinessResult(distributeurResult))
            {
                _distributeur = distributeurResult.Value;
            }
            else
            {
                // On a machine that TryIsEmployeeMachine accepts, a failed read leaves
                // EstInitModuleEnErreur unchanged.
                if (!ApplicationHelper.TryIsEmployeeMachine())
                {
                    this.EstInitModuleEnErreur = true;
                }
            }
        }

        /// <summary>
        /// Maps licences to a fixed company type. GC auxiliary gives Comptabilite; otherwise CO
        /// auxiliary gives Facturation; with neither, it falls back to Comptabilite. Example:
        /// EstGCAuxiliaire=false and EstCOAuxiliaire=true gives Facturation. With both true the
        /// result is Comptabilite, because the GC test comes first.
        /// </summary>
        private void EvaluerTypeFonctionnaliteEntreprise()
        {
            if (this.CurrentItem.EstGCAuxiliaire.Value)
            {
                this.CurrentItem.EntrepriseSirenInfo.TypeFonctionnaliteEntreprise = Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.InitialisationDossiers.TypeFonctionnaliteEntreprise.Comptabilite;
            }
            else
            {
                if (this.CurrentItem.EstCOAuxiliaire.Value)
                {
                    this.CurrentItem.EntrepriseSirenInfo.TypeFonctionnaliteEntreprise = Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.InitialisationDossiers.TypeFonctionnaliteEntreprise.Facturation;
                }
                else
                {
                    this.CurrentItem.EntrepriseSirenInfo.TypeFonctionnaliteEntreprise = Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.InitialisationDossiers.TypeFonctionnaliteEntreprise.Comptabilite;
                }
            }
        }

        /// <summary>
        /// Declares each page with its bound sub-entity (null for the pure confirmation pages) and
        /// a delegate that returns the next page id when the page is left. The three confirmation
        /// pages get no next-page delegate.
        /// </summary>
        private void InitialiserPageManager()
        {
            //Cas du nouveau client : le choix de l'utilisateur détermine la suite des pages
            //=> Définition des pages suivantes à la résolution de la délégation
            var resultatListageDossier = this.InstanceFor<DossierDataProvider>(DossierDataProvider.Description).ListerDossiersComptables();
            // The new-client page is created only when listing succeeds, the app is in FAH mode
            // and no accounting dossier exists yet. Example: FAH mode with 0 dossiers lets the
            // user choose synchronous creation or migration. With 1 or more dossiers, or outside
            // FAH, synchronous initialisation is forced and this page is never created.
            if(CheckBusinessResult(resultatListageDossier) && Lanlavik.Compta.Common.ApplicationHelper.EstModeFAH && resultatListageDossier.IsSuccessAndNotNull && resultatListageDossier.Value.Count == 0)
            {
                // The next page is resolved only when the page is left, by
                // ObtenirDeuxiemePageAssistant, because it depends on the mode picked on this
                // page.
                this.WizardPageManager.CreerPage(AssistantInitDossierFahPages.PageSelectionNouveauClient, null, () => ObtenirDeuxiemePageAssistant());
            }
            else
            {
                // Forcing the mode here makes the finish action take the FinaliserAssistant path.
                this.CurrentItem.ModeInitialisationNouveauClient = ModeInitialisationNouveauClientDossierFah.InitialisationSynchrone;
            }

            // The option page always leads to SIREN entry.
            this.WizardPageManager.CreerPage(AssistantInitDossierFahPages.PageSelectionOptionInitDossier, null, () => AssistantInitDossierFahPages.PageSaisieNumeroSiren);

            // End point of the migration path. The finish action takes over from here.
            this.WizardPageManager.CreerPage(AssistantInitDossierFahPages.PageConfirmationMigrationLive, null, null);

            // After SIREN entry, the flags set by ControlerVolumetrie decide the next step. With
            // neither CO nor GC billing requested, the billing page is skipped and the
            // initialisation mode chooses the next page; otherwise PageConfirmationFacturation
            // comes next.
            this.WizardPageManager.CreerPage(AssistantInitDossierFahPages.PageSaisieNumeroSiren, this.CurrentItem.EntrepriseSirenInfo, () =>
            {
                return
                    !this.CurrentItem.UpdatingEntity.FacturationInfo.EstDemandeFacturationCO &&
                    !this.CurrentItem.UpdatingEntity.FacturationInfo.EstDemandeFacturationGC
                        ? ObtenirStepDepuisModeInitialisation()
                        : AssistantInitDossierFahPages.PageConfirmationFacturation;
            });

            // The billing page leads on only once acceptance is true; otherwise it returns its own
            // id.
            this.WizardPageManager.CreerPage(AssistantInitDossierFahPages.PageConfirmationFacturation, this.CurrentItem.FacturationInfo, () => ObtenirStepDepuisEstFacturationAccepte());

            // Backup token entry leads to the confirmation that the backup will be uploaded.
            this.WizardPageManager.CreerPage(AssistantInitDossierFahPages.PageSaisieTokenSauvegardePFI, this.CurrentItem.TokenInfo, () => AssistantInitDossierFahPages.PageConfirmationRemonteeSauvegardePFI);

            // After a valid temporary code, the migration confirmation is shown.
            this.WizardPageManager.CreerPage(AssistantInitDossierFahPages.PageSaisieCodeTemporairePFI, this.CurrentItem.CodeTemporairePFIInfo, () => AssistantInitDossierFahPages.PageConfirmationMigrationLive);

            // End point of the backup path.
            this.WizardPageManager.CreerPage(AssistantInitDossierFahPages.PageConfirmationRemonteeSauvegardePFI, null, null);

            // Manual parameter chain: name, then activity, then fiscal year, then confirmation.
            this.WizardPageManager.CreerPage(AssistantInitDossierFahPages.PageSaisieParametrageNomEntreprise, this.CurrentItem.NomEntrepriseInfo, () => AssistantInitDossierFahPages.PageSaisieParametrageActiviteEntreprise);

            this.WizardPageManager.CreerPage(AssistantInitDossierFahPages.PageSaisieParametrageActiviteEntreprise, this.CurrentItem.ActiviteEntrepriseInfo, () => AssistantInitDossierFahPages.PageSaisieParametrageExerciceInfo);

            // The fiscal-year page closes the parameter chain.
            this.WizardPageManager.CreerPage(AssistantInitDossierFahPages.PageSaisieParametrageExerciceInfo, this.CurrentItem.ExerciceInfo, () => AssistantInitDossierFahPages.PageConfirmationParametrageInitDossierFAH);
            // End point of the manual parameter path.
            this.WizardPageManager.CreerPage(AssistantInitDossierFahPages.PageConfirmationParametrageInitDossierFAH, null, null);

            // Reads the mode from UpdatingEntity when the user finishes. Any value other than
            // InitialisationSynchrone runs the migration import.
            this.WizardPageManager.DefinirActionSurTerminer(() =>
            {
                if (this.CurrentItem.UpdatingEntity.ModeInitialisationNouveauClient == ModeInitialisationNouveauClientDossierFah.InitialisationSynchrone)
                {
                    this.FinaliserAssistant();
                }
                else
                {
                    this.FinaliserAssistantMigrationLive();
                }
            });

            // Called last, after every page and the finish action are registered.
            this.WizardPageManager.AtteindrePremierePage();
        }

        /// <summary>
        /// Returns the page that follows the new-client page, based on the chosen mode.
        /// </summary>
        private WizardStepId ObtenirDeuxiemePageAssistant()
        {
            // Synchronous creation goes on to the option page.
            if (this.CurrentItem.UpdatingEntity.ModeInitialisationNouveauClient == ModeInitialisationNouveauClientDossierFah.InitialisationSynchrone)
            {
                return AssistantInitDossierFahPages.PageSelectionOptionInitDossier;
            }
            else
            {
                // In migration mode, the code-entry page is shown only when no PI connection is
                // active for the current domain and the key file could not supply a working code;
                // otherwise the flow goes straight to the migration confirmation. The &&
                // short-circuits: when a connection is active, the key file is never read or
                // renamed.
                if (!ConnectionPIActivePourDomaineId(UIContextBase<EntreeComptaUIContext>.DefaultContext.IdDomaine) && !ObtenirCodeTemporaireEtRecuperationConnectionPFI())
                {
                    return AssistantInitDossierFahPages.PageSaisieCodeTemporairePFI;
                }
                else
                {
                    return AssistantInitDossierFahPages.PageConfirmationMigrationLive;
                }
            }
        }

        /// <summary>
        /// Asks RegisteryHelper for clefTransfert.txt in the MigrationOnPremiseLive folder of the
        /// install directory. The ?. yields null when the helper returns no result.
        /// </summary>
        private string ObtenirCheminImportDossier()
        {
            var dossierTransfertClePfi = RegisteryHelper.GetFichierDansDossierInstallation("MigrationOnPremiseLive", "clefTransfert.txt");
            return dossierTransfertClePfi?.Value;
        }

        /// <summary>
        /// Only the first line is taken as the code, and an empty file yields null. File.ReadLines
        /// throws if the file cannot be opened.
        /// </summary>
        private string ObtenirCodeTemporaireDansFichierClefTransfert(string cheminFichier)
        {
            return File.ReadLines(cheminFichier).FirstOrDefault();
        }

        /// <summary>
        /// Moves the key file to a new name in the same directory, built from its name without
        /// extension, an underscore and today's short date in the hr-HR date format. Afterwards the
        /// fixed path no longer exists, so the next call of
        /// ObtenirCodeTemporaireEtRecuperationConnectionPFI finds no file. File.Move throws if the
        /// target name already exists.
        /// </summary>
        private void RenommerFichierClefTransfert(string cheminFichier)
        {
            var dateFormat = new CultureInfo("hr-HR").DateTimeFormat;
            File.Move(cheminFichier, Path.GetDirectoryName(cheminFichier) + @"\" + Path.GetFileNameWithoutExtension(cheminFichier) + "_" + DateTime.Today.ToString("d", dateFormat) + "txt");
        }

        /// <summary>
        /// Returns true only when the path is known, the file exists, its first line is accepted by
        /// RecuperationConnectionPFI, and the file has been renamed. A missing path, a missing file
        /// or a rejected code returns false and leaves the file in place.
        /// </summary>
        private bool ObtenirCodeTemporaireEtRecuperationConnectionPFI()
        {
            var cheminImportDossierPFI = ObtenirCheminImportDossier();

            if (!string.IsNullOrEmpty(cheminImportDossierPFI))
            {
                var file = new FileInfo(cheminImportDossierPFI);

                if (file.Exists && RecuperationConnectionPFI(this.ObtenirCodeTemporaireDansFichierClefTransfert(file.FullName)))
                {
                    // The rename happens only after a successful recovery, so a rejected code can
                    // be retried from the same file.
                    this.RenommerFichierClefTransfert(file.FullName);
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Example: with billing accepted, the initialisation mode chooses the next page; otherwise
        /// the billing page's own id is returned.
        /// </summary>
        private WizardStepId ObtenirStepDepuisEstFacturationAccepte()
        {
            if (this.CurrentItem.UpdatingEntity.FacturationInfo.EstFacturationAccepte.Value)
            {
                return ObtenirStepDepuisModeInitialisation();
            }
            return AssistantInitDossierFahPages.PageConfirmationFacturation;
        }

        /// <summary>
        /// Miniature mode goes to the PFI backup token page. Every other mode goes to the company
        /// name page that starts the manual parameter chain.
        /// </summary>
        private WizardStepId ObtenirStepDepuisModeInitialisation()
        {
            return this.CurrentItem.UpdatingEntity.ModeInitialisation != ModeInitialisationDossierFah.Miniature ? AssistantInitDossierFahPages.PageSaisieParametrageNomEntreprise : AssistantInitDossierFahPages.PageSaisieTokenSauvegardePFI;
        }

        /// <summary>
        /// Handlers are attached to shared static view instances. Each time this method runs,
        /// the handlers of the previously initialised module are removed before this module's are added.
        /// </summary>
        private void InitialiserEvenementsValidationPages()
        {
            // The reference is weak, so a closed wizard's module is not kept alive by it.
            if (_moduleAbonne != null && _moduleAbonne.TryGetTarget(out AssistantInitialisationDossierFahModule modulePrecedent))
                modulePrecedent.DesabonnerEvenementsValidationPages();
            // Recorded after the previous module's handlers are removed, so this mechanism keeps
            // at most one module's handlers on the static views.
            _moduleAbonne = new WeakReference<AssistantInitialisationDossierFahModule>(this);

            //Events de l'assistant
            AssistantInitialisationDossierFah.EntrepriseSirenInfoView.EntrepriseSirenInfoViewInstance.Validating += this.EntrepriseSirenInfoViewInstance_Validating;
            // EntrepriseSirenInfoView gets two handlers: Validating checks the type, and Validated
            // resets and recomputes the billing flags.
            AssistantInitialisationDossierFah.EntrepriseSirenInfoView.EntrepriseSirenInfoViewInstance.Validated += this.EntrepriseSirenInfoViewInstance_Validated;

            // Both handlers are needed. Validating fetches the company from the SIREN API into
            // _entrepriseSiren, and Validated copies it into the entity.
            AssistantInitialisationDossierFah.EntrepriseSirenView.EntrepriseSirenViewInstance.Validated += this.EntrepriseSirenViewInstance_Validated;
            AssistantInitialisationDossierFah.EntrepriseSirenView.EntrepriseSirenViewInstance.Validating += this.EntrepriseSirenViewInstance_Validating;

            // The name, activity and fiscal-year pages each delegate to one ValiderPage method.
            AssistantInitialisationDossierFah.NomEntrepriseInfoView.NomEntrepriseInfoViewInstance.Validating += this.NomEntrepriseInfoViewInstance_Validating;
            AssistantInitialisationDossierFah.ActiviteEntrepriseInfoView.ActiviteEntrepriseInfoViewInstance.Validating += this.ActiviteEntrepriseInfoViewInstance_Validating;
            AssistantInitialisationDossierFah.ExerciceInfoView.ExerciceInfoViewInstance.Validating += this.ExerciceInfoViewInstance_Validating;
            // Validating the billing page rejects anything but an explicit acceptance.
            AssistantInitialisationDossierFah.FacturationInfoView.FacturationInfoViewInstance.Validating += FacturationInfoViewInstance_Validating;
            //On place cet événement pour la saisie du token au préalable de la création du dossier
            AssistantInitialisationDossierFah.CodeTemporairePFIInfoView.CodeTemporairePFIInfoViewInstance.Validating += this.CodeTemporairePFIInfoViewInstance_Validating;
            // The token handler reads the token on the server during validation.
            AssistantInitialisationDossierFah.TokenInfoView.TokenInfoViewInstance.Validating += this.TokenInfoViewInstance_Validating;
        }

        /// <summary>
        /// Must mirror InitialiserEvenementsValidationPages handler for handler. A handler added
        /// there but not removed here would keep firing for an earlier module.
        /// </summary>
        private void DesabonnerEvenementsValidationPages()
        {
            AssistantInitialisationDossierFah.EntrepriseSirenInfoView.EntrepriseSirenInfoViewInstance.Validating -= this.EntrepriseSirenInfoViewInstance_Validating;
            AssistantInitialisationDossierFah.EntrepriseSirenInfoView.EntrepriseSirenInfoViewInstance.Validated -= this.EntrepriseSirenInfoViewInstance_Validated;
            AssistantInitialisationDossierFah.EntrepriseSirenView.EntrepriseSirenViewInstance.Validated -= this.EntrepriseSirenViewInstance_Validated;
            AssistantInitialisationDossierFah.EntrepriseSirenView.EntrepriseSirenViewInstance.Validating -= this.EntrepriseSirenViewInstance_Validating;
            AssistantInitialisationDossierFah.NomEntrepriseInfoView.NomEntrepriseInfoViewInstance.Validating -= this.NomEntrepriseInfoViewInstance_Validating;
            AssistantInitialisationDossierFah.ActiviteEntrepriseInfoView.ActiviteEntrepriseInfoViewInstance.Validating -= this.ActiviteEntrepriseInfoViewInstance_Validating;
            AssistantInitialisationDossierFah.ExerciceInfoView.ExerciceInfoViewInstance.Validating -= this.ExerciceInfoViewInstance_Validating;
            AssistantInitialisationDossierFah.FacturationInfoView.FacturationInfoViewInstance.Validating -= this.FacturationInfoViewInstance_Validating;
            AssistantInitialisationDossierFah.CodeTemporairePFIInfoView.CodeTemporairePFIInfoViewInstance.Validating -= this.CodeTemporairePFIInfoViewInstance_Validating;
            AssistantInitialisationDossierFah.TokenInfoView.TokenInfoViewInstance.Validating -= this.TokenInfoViewInstance_Validating;
        }

        /// <summary>
        /// Rejects both an unanswered (null) and a refused (false) acceptance with the same error.
        /// Only an explicit true adds no error.
        /// </summary>
        private void FacturationInfoViewInstance_Validating(object sender, EntityInstancePropertyValidatingEventArgs<FacturationInfo, AssistantInitialisationDossierFah.FacturationInfoView> e)
        {
            if (!e.EntityView.UpdatingEntity.EstFacturationAccepte.HasValue || !e.EntityView.UpdatingEntity.EstFacturationAccepte.Value)
            {
                e.BusinessResult.AddError(COBusinessErrorKinds.DonneeIncorrecte, ApplicationResources.Instance.GetString("ComptaGenerale.GestionEntreprises.GestionDossiers.InitialisationDossiers.InitialisationDossierFAH.ConfirmationFacturationControl.FacturationNonAcceptee"), CultureInfo.CurrentUICulture);
            }
        }


        /// <summary>
        /// The flags are cleared first, so a type change (say from Tous to Comptabilite) does not
        /// keep an earlier GC request. ControlerVolumetrie then sets each flag only for the types
        /// it covers.
        /// </summary>
        private void EntrepriseSirenInfoViewInstance_Validated(object sender, EntityInstancePropertyValidatedEventArgs<EntrepriseSirenInfo, AssistantInitialisationDossierFah.EntrepriseSirenInfoView> e)
        {
            this.ReinitialiserTypeDemandeFacturation();
            this.ControlerVolumetrie();
        }

        /// <summary>
        /// Copies the checked company into the entity. Only on success does it clear the name,
        /// activity and fiscal-year entries that belonged to the previous SIREN.
        /// </summary>
        private void EntrepriseSirenViewInstance_Validated(object sender, EntityInstancePropertyValidatedEventArgs<EntrepriseSiren, AssistantInitialisationDossierFah.EntrepriseSirenView> e)
        {
            if (this.CheckBusinessResult(this.CreerEntrepriseDepuisSiren()))
            {
                this.ReinitialiserSaisieInitialisation();
            }
        }

        /// <summary>
        /// Checks the selected type against the CO/GC rules and merges any error into the page
        /// result.
        /// </summary>
        private void EntrepriseSirenInfoViewInstance_Validating(object sender, EntityInstancePropertyValidatingEventArgs<EntrepriseSirenInfo, AssistantInitialisationDossierFah.EntrepriseSirenInfoView> e)
        {
            e.BusinessResult.Merge(InitialisationDossierRules.ControlerTypeEntrepriseCOGC(e.EntityView.TypeFonctionnaliteEntreprise));
        }

        private void EntrepriseSirenViewInstance_Validating(object sender, EntityInstancePropertyValidatingEventArgs<EntrepriseSiren, AssistantInitialisationDossierFah.EntrepriseSirenView> e)
        {
            // The format check runs first, with its error tied to the Siren field. The API is
            // called only when the format passes.
            e.BusinessResult.Merge(() => e.EntityView.Siren, InitialisationDossierRules.ControlerNumeroSiren(e.EntityView.Siren));

            if (e.BusinessResult.IsSuccess)
            {
                //On doit obtenir toutes les informations de l'entreprise à partir du numéro Siren
                BusinessResult<EntrepriseSiren> resultEnreprise = ApiSirenReader.DonneEntrepriseDepuisSiren(CurrentItem.EntrepriseSirenInfo.EntrepriseSiren.Siren);
                // Any failure of the API call joins the page result.
                e.BusinessResult.Merge(resultEnreprise);

                if (e.BusinessResult.IsSuccess)
                {
                    // A successful call with a null Value means no company was found. It is
                    // reported as an invalid SIREN on the Siren field of the current entity.
                    if (this.CheckBusinessResult(resultEnreprise) && resultEnreprise.Value != null)
                    {
                        // Kept for CreerEntrepriseDepuisSiren, which compares its Siren with the
                        // number the entity holds when Validated fires.
                        _entrepriseSiren = resultEnreprise.Value;
                    }
                    else
                    {
                        var entreprise = CurrentItem.EntrepriseSirenInfo.EntrepriseSiren.Entity;

                        e.BusinessResult.AddError(() => entreprise.Siren, COBusinessErrorKinds.DonneeIntrouvable, "ComptaGenerale.GestionEntreprises.GestionDossiers.InitialisationDossiers.InitialisationDossierErrors.NumeroSirenInvalide");
                    }
                }
            }
        }

        /// <summary>
        /// Thin wrapper; the checks live in ValiderPageSaisieParametrageNomEntreprise.
        /// </summary>
        private void NomEntrepriseInfoViewInstance_Validating(object sender, EntityInstancePropertyValidatingEventArgs<NomEntrepriseInfo, AssistantInitialisationDossierFah.NomEntrepriseInfoView> e)
        {
            ValiderPageSaisieParametrageNomEntreprise(e);
        }
        /// <summary>
        /// Thin wrapper around the activity type check.
        /// </summary>
        private void ActiviteEntrepriseInfoViewInstance_Validating(object sender, EntityInstancePropertyValidatingEventArgs<ActiviteEntrepriseInfo, AssistantInitialisationDossierFah.ActiviteEntrepriseInfoView> e)
        {
            ValiderPageSaisieParametrageActiviteEntreprise(e);
        }

        /// <summary>
        /// Thin wrapper around the fiscal-year check.
        /// </summary>
        private void ExerciceInfoViewInstance_Validating(object sender, EntityInstancePropertyValidatingEventArgs<ExerciceInfo, AssistantInitialisationDossierFah.ExerciceInfoView> e)
        {
            ValiderPageSaisieParametrageExerciceInfo(e);
        }

        /// <summary>
        /// Thin wrapper around the PFI token check.
        /// </summary>
        private void TokenInfoViewInstance_Validating(object sender, EntityInstancePropertyValidatingEventArgs<TokenInfo, AssistantInitialisationDossierFah.TokenInfoView> e)
        {
            ValiderPageSaisieTokenSauvegardePFI(e);
        }

        /// <summary>
        /// Thin wrapper around the temporary code check, which itself performs the recovery.
        /// </summary>
        private void CodeTemporairePFIInfoViewInstance_Validating(object sender, EntityInstancePropertyValidatingEventArgs<CodeTemporairePFIInfo, AssistantInitialisationDossierFah.CodeTemporairePFIInfoView> e)
        {
            ValiderPageSaisieCodeTemporairePFI(e);
        }

        /// <summary>
        /// Creates every sub-entity up front, so CreerPage and the validation handlers never see a
        /// null sub-entity. EstTortaliaLive is captured once here.
        /// </summary>
        private void InitialiserEntitePrincipale()
        {
            this.CurrentEntity = new ContexteAssistantInitDossierFah
            {
                TokenInfo = new TokenInfo(),
                EntrepriseSirenInfo = new EntrepriseSirenInfo
                {
                    //Entreprise est toujours disponible si jamais l'utilisateur saisit un numero sans passer par le bouton vérification
                    EntrepriseSiren = new EntrepriseSiren()
                },
                NomEntrepriseInfo = new NomEntrepriseInfo(),
                ActiviteEntrepriseInfo = new ActiviteEntrepriseInfo(),
                ExerciceInfo = new ExerciceInfo(),
                FacturationInfo = new FacturationInfo(),
                ControleDossierImportInfo = new Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.InitialisationDossierFAH.ControleDossierImportInfo(),
                EstTortaliaLive = ApplicationHelper.EstTortaliaLive(),
                CodeTemporairePFIInfo = new CodeTemporairePFIInfo()
            };

            // Edit mode is opened on the root first; each initialiser below then opens edit mode
            // on its own sub-entity and writes its starting value.
            this.CurrentItem.BeginEdit();
            this.InitialiserEntiteTokenInfo();
            this.InitialiserEntiteEntrepriseSiren();
            this.InitialiserEntiteNomEntreprise();
            this.InitialiserEntiteActiviteEntreprise();
            this.InitialiserEntiteExerciceInfo();
            this.InitialiserEntiteFacturation();
            this.InitialiserEntiteCodeTemporairePFIInfo();
        }

        /// <summary>
        /// Opens edit mode only; the billing flags keep their defaults until ControlerVolumetrie
        /// runs.
        /// </summary>
        private void InitialiserEntiteFacturation()
        {
            this.CurrentItem.FacturationInfo.BeginEdit();
        }

        /// <summary>
        /// Opens edit mode on both the info entity and its nested company. The SIREN starts as an
        /// empty string, not null.
        /// </summary>
        private void InitialiserEntiteEntrepriseSiren()
        {
            this.CurrentItem.EntrepriseSirenInfo.BeginEdit();
            this.CurrentItem.EntrepriseSirenInfo.EntrepriseSiren.BeginEdit();

            this.CurrentItem.EntrepriseSirenInfo.EntrepriseSiren.Siren = string.Empty;
        }

        /// <summary>
        /// The dossier code starts empty and is checked later by ControlerCodeDossier.
        /// </summary>
        private void InitialiserEntiteNomEntreprise()
        {
            this.CurrentItem.NomEntrepriseInfo.BeginEdit();
            this.CurrentItem.NomEntrepriseInfo.CodeDossier = string.Empty;
        }

        /// <summary>
        /// The income category starts as an empty string.
        /// </summary>
        private void InitialiserEntiteActiviteEntreprise()
        {
            this.CurrentItem.ActiviteEntrepriseInfo.BeginEdit();
            this.CurrentItem.ActiviteEntrepriseInfo.CategorieRevenu = string.Empty;
        }

        /// <summary>
        /// After this method the fiscal start date is null; the end date is not touched here.
        /// </summary>
        private void InitialiserEntiteExerciceInfo()
        {
            this.CurrentItem.ExerciceInfo.BeginEdit();
            this.CurrentItem.ExerciceInfo.DateDebutExercice = DateTime.MinValue;
            this.CurrentItem.ExerciceInfo.DateDebutExercice = null;
        }

        /// <summary>
        /// The token starts empty, so ValiderPageSaisieTokenSauvegardePFI reports it as required
        /// until it is typed.
        /// </summary>
        private void InitialiserEntiteTokenInfo()
        {
            this.CurrentItem.TokenInfo.BeginEdit();
            this.CurrentItem.TokenInfo.TokenPFI = string.Empty;
        }

        /// <summary>
        /// The temporary code starts empty, so its page reports it as required until it is typed.
        /// </summary>
        private void InitialiserEntiteCodeTemporairePFIInfo()
        {
            this.CurrentItem.CodeTemporairePFIInfo.BeginEdit();
            this.CurrentItem.CodeTemporairePFIInfo.CodeTemporairePFI = string.Empty;
        }

        /// <summary>
        /// Called from EntrepriseSirenInfoViewInstance_Validated after the flags are reset. Each
        /// half touches its own flag only for matching types, and Tous runs both.
        /// </summary>
        private void ControlerVolumetrie()
        {
            this.ControlerVolumetrieCO();
            this.ControlerVolumetrieGC();
        }

        /// <summary>
        /// Sets EstDemandeFacturationCO from the licence volume rule when the type covers
        /// accounting.
        /// </summary>
        private void ControlerVolumetrieCO()
        {
            if (CurrentItem.EntrepriseSirenInfo.TypeFonctionnaliteEntreprise == TypeFonctionnaliteEntreprise.Comptabilite || CurrentItem.EntrepriseSirenInfo.TypeFonctionnaliteEntreprise == TypeFonctionnaliteEntreprise.Tous)
            {
                // The first argument is true outside live. Licence details come from the installed
                // licence on the client.
                var volumetrieDepasseeResult = InitialisationDossierRules.EstVolumetrieDepassee(!ApplicationHelper.EstTortaliaLive(), new FournisseurLicenceInitialisationDossierClient(ClientContext.Current.InstalledLicence));
                // If the rule fails, CheckBusinessResult reports it and EstDemandeFacturationCO
                // keeps the false set by the reset.
                if (CheckBusinessResult(volumetrieDepasseeResult))
                {
                    CurrentItem.FacturationInfo.EstDemandeFacturationCO = volumetrieDepasseeResult.Value;
                }
            }
        }

        /// <summary>
        /// Sets EstDemandeFacturationGC when the type covers invoicing. It reads the number of
        /// billing companies and the licence's company volume from external services; a failure of
        /// either is reported and leaves the flag false.
        /// </summary>
        private void ControlerVolumetrieGC()
        {
            if (CurrentItem.EntrepriseSirenInfo.TypeFonctionnaliteEntreprise == TypeFonctionnaliteEntreprise.Facturation || CurrentItem.EntrepriseSirenInfo.TypeFonctionnaliteEntreprise == TypeFonctionnaliteEntreprise.Tous)
            {
                var nbEntreprises = BusinessResultHelper.CreateFrom<int>(Lanlavik.ServiceModel.ServiceProvider.Instance.GetService<IEntrepriseFacturanteServiceV1>().ObtenirNbEntreprises(
                    ExternalServicesHelper.ExternalContextV1), BusinessErrorKindsCompta.Common.DonneeIntrouvable);

                if (CheckBusinessResult(nbEntreprises))
                {
                    var informationLicence = BusinessResultHelper.CreateFrom<InformationLicenceV1>(Lanlavik.ServiceModel.ServiceProvider.Instance.GetService<ILicenceServiceV1>().ObtenirInfosLicence(
                        ExternalServicesHelper.ExternalContextV1), BusinessErrorKindsCompta.Common.DonneeIntrouvable);
                    if (CheckBusinessResult(informationLicence))
                    {
                        // Billing is requested when the count has reached a positive limit.
                        // Example: with limit 5, 5 companies give true and 4 give false. A limit
                        // of 0 never triggers billing, whatever the count.
                        CurrentItem.FacturationInfo.EstDemandeFacturationGC = nbEntreprises.Value >= informationLicence.Value.VolumetrieEntreprise && informationLicence.Value.VolumetrieEntreprise > 0;
                    }
                }
            }
        }

        /// <summary>
        /// Puts both billing flags back to false before they are recomputed.
        /// </summary>
        private void ReinitialiserTypeDemandeFacturation()
        {
            CurrentItem.FacturationInfo.EstDemandeFacturationCO = false;
            CurrentItem.FacturationInfo.EstDemandeFacturationGC = false;
        }

        private void ReinitialiserSaisieInitialisation()
        {
            //On reinitialise autres saisies, car siren différent donc la saisie de tous ces champs n'est plus valide
            CurrentItem.NomEntrepriseInfo.CodeDossier = string.Empty;
            // TypeDossier is cleared to null, the text fields to empty strings, and both fiscal
            // dates to null.
            CurrentItem.ActiviteEntrepriseInfo.TypeDossier = null;
            CurrentItem.ActiviteEntrepriseInfo.CategorieRevenu = string.Empty;
            CurrentItem.ExerciceInfo.DateDebutExercice = null;
            CurrentItem.ExerciceInfo.DateFinExercice = null;
        }

        /// <summary>
        /// Applies the stored API result only when its SIREN equals the one now in the entity,
        /// compared by string.Equals. If the number was edited after the check, nothing is copied
        /// and an invalid-SIREN error on the Siren field is returned.
        /// </summary>
        private BusinessResult CreerEntrepriseDepuisSiren()
        {
            BusinessResult result = new BusinessResult();

            //Si l'utilisateur modifie un numéro préalablement vérifié, on ne met pas à jour les informations de l'entreprise.
            if (string.Equals(_entrepriseSiren.Siren, CurrentItem.EntrepriseSirenInfo.EntrepriseSiren.Siren))
            {
                // SetValues fills the nested company fields. The name page then gets the company
                // label and legal form code as pre-filled values.
                CurrentItem.EntrepriseSirenInfo.EntrepriseSiren.SetValues(_entrepriseSiren, false);

                CurrentItem.NomEntrepriseInfo.Libelle = _entrepriseSiren.Libelle;
                CurrentItem.NomEntrepriseInfo.CodeFormeJuridique = _entrepriseSiren.FormeJuridique;
            }
            else
            {
                var entreprise = CurrentItem.EntrepriseSirenInfo.EntrepriseSiren.Entity;

                result.AddError(() => entreprise.Siren, Lanlavik.Compta.Common.COBusinessErrorKinds.DonneeIntrouvable, "ComptaGenerale.GestionEntreprises.GestionDossiers.InitialisationDossiers.InitialisationDossierErrors.NumeroSirenInvalide");
            }

            return result;
        }

        /// <summary>
        /// The three field checks run first, each error tied to its field. Only when all pass is
        /// the legal form looked up by its INSEE code, and its short label written back to the
        /// view.
        /// </summary>
        private void ValiderPageSaisieParametrageNomEntreprise(EntityInstancePropertyValidatingEventArgs<NomEntrepriseInfo, AssistantInitialisationDossierFah.NomEntrepriseInfoView> e)
        {
            e.BusinessResult.Merge(() => e.EntityView.CodeDossier, InitialisationDossierRules.ControlerCodeDossier(e.EntityView.CodeDossier));
            e.BusinessResult.Merge(() => e.EntityView.Libelle, InitialisationDossierRules.ControlerLibelleDossier(e.EntityView.Libelle, InitialisationDossierRules.LongueurMaxLibelleDossier));
            e.BusinessResult.Merge(() => e.EntityView.CodeFormeJuridique, InitialisationDossierRules.ControlerCodeFormeJuridique(e.EntityView.CodeFormeJuridique));

            if (e.BusinessResult.IsSuccess)
            {
                var codeFormeJuridique = new CategorieJuridique { CodeInsee = e.EntityView.CodeFormeJuridique };

                var formeJuridiqueReponse = this.InstanceFor<ParametresTiersBusinessDataProvider>(ParametresTiersBusinessDataProvider.DefaultDescription).LireCategorieJuridique(codeFormeJuridique);
                e.BusinessResult.Merge(formeJuridiqueReponse);

                // A lookup that succeeds with a null Value leaves LibelleCourtFormeJuridique
                // unchanged and adds no error.
                if (e.BusinessResult.IsSuccess && formeJuridiqueReponse.Value != null)
                {
                    e.EntityView.LibelleCourtFormeJuridique = formeJuridiqueReponse.Value.LibelleCourt;
                }
            }
        }


        /// <summary>
        /// A single rule check on TypeDossier, with its error tied to that field.
        /// </summary>
        private static void ValiderPageSaisieParametrageActiviteEntreprise(EntityInstancePropertyValidatingEventArgs<ActiviteEntrepriseInfo, AssistantInitialisationDossierFah.ActiviteEntrepriseInfoView> e)
        {
            e.BusinessResult.Merge(() => e.EntityView.TypeDossier, InitialisationDossierRules.ControlerTypeActivite(e.EntityView.TypeDossier));
        }

        /// <summary>
        /// Start and end dates are checked together by ExerciceRules; the error is not tied to one
        /// field here.
        /// </summary>
        private static void ValiderPageSaisieParametrageExerciceInfo(EntityInstancePropertyValidatingEventArgs<ExerciceInfo, AssistantInitialisationDossierFah.ExerciceInfoView> e)
        {
            e.BusinessResult.Merge(ExerciceRules.ControlerExerciceObligatoire(e.EntityView.DateDebutExercice, e.EntityView.DateFinExercice));
        }

        /// <summary>
        /// An empty token is flagged on its field without any server call. Otherwise the token is
        /// read for the current domain: a null Value is reported as incorrect, an expired token as
        /// expired, and a valid token copies its dossier label to the view.
        /// </summary>
        private static void ValiderPageSaisieTokenSauvegardePFI(EntityInstancePropertyValidatingEventArgs<TokenInfo, AssistantInitialisationDossierFah.TokenInfoView> e)
        {
            if (string.IsNullOrEmpty(e.EntityView.TokenPFI))
            {
                e.EntityView.CheckBusinessError(() => e.EntityView.TokenPFI, BusinessErrorKindsCompta.Common.DonneeObligatoire, "ComptaGenerale.GestionEntreprises.GestionDossiers.InitialisationDossiers.InitialisationDossierFAH.SaisieTokenControl.TokenObligatoire");
            }
            else
            {
                BusinessResult<TokenTortaliaLive> resultToken = new LecteurTokenTortaliaLive(new FournisseurDonneesEchangePlateformeClient()).LireToken(UIContextBase<EntreeComptaUIContext>.DefaultContext.IdDomaine, e.EntityView.TokenPFI);
                e.BusinessResult.Merge(resultToken);

                if (resultToken.IsSuccess)
                {
                    if (resultToken.Value != null)
                    {
                        // The token is rejected when ComparesDates of the current time against the
                        // expiry date, compared on the date only, is positive. A missing expiry
                        // date is passed as DateTime.MinValue.
                        if (DateHelper.ComparesDates(DateTime.Now, resultToken.Value.DatePeremption.GetValueOrDefault(), DateComparisonType.DateOnly) > 0)
                        {
                            e.EntityView.CheckBusinessError(() => e.EntityView.TokenPFI, BusinessErrorKindsCompta.Common.DonneeObligatoire, "ComptaGenerale.GestionEntreprises.GestionDossiers.InitialisationDossiers.InitialisationDossierFAH.SaisieTokenControl.TokenPerime");
                        }
                        else
                        {
                            e.EntityView.LibelleDossier = resultToken.Value.LibelleDossier;
                        }
                    }
                    else
                    {
                        e.EntityView.CheckBusinessError(() => e.EntityView.TokenPFI, BusinessErrorKindsCompta.Common.DonneeObligatoire, "ComptaGenerale.GestionEntreprises.GestionDossiers.InitialisationDossiers.InitialisationDossierFAH.SaisieTokenControl.TokenIncorrect");
                    }
                }
            }
        }

        /// <summary>
        /// Unlike the token check, this validation performs the recovery itself: a code that
        /// RecuperationConnectionPFI accepts has already restored the connection when validation
        /// ends.
        /// </summary>
        private static void ValiderPageSaisieCodeTemporairePFI(EntityInstancePropertyValidatingEventArgs<CodeTemporairePFIInfo, AssistantInitialisationDossierFah.CodeTemporairePFIInfoView> e)
        {
            if (string.IsNullOrEmpty(e.EntityView.CodeTemporairePFI))
            {
                e.EntityView.CheckBusinessError(() => e.EntityView.CodeTemporairePFI, BusinessErrorKindsCompta.Common.DonneeObligatoire, "ComptaGenerale.GestionEntreprises.GestionDossiers.InitialisationDossiers.InitialisationDossierFAH.SaisieCodeTemporairePFIControl.CodeTemporaireObligatoire");
            }
            else
            {
                if (!RecuperationConnectionPFI(e.EntityView.CodeTemporairePFI))
                {
                    e.EntityView.CheckBusinessError(() => e.EntityView.CodeTemporairePFI, BusinessErrorKindsCompta.Common.DonneeObligatoire, "ComptaGenerale.GestionEntreprises.GestionDossiers.InitialisationDossiers.InitialisationDossierFAH.SaisieCodeTemporairePFIControl.CodeTemporaireIncorrect");
                }
            }
        }

        /// <summary>
        /// A failed lookup is reported through CheckBusinessResult and then counts as no active
        /// connection.
        /// </summary>
        private bool ConnectionPIActivePourDomaineId(int domaineId)
        {
            var estActif = new PiloteRecuperationChangementPoste(new GestionnaireChangementPostePIClient()).EstActif_AccessPI(domaineId);
            this.CheckBusinessResult(estActif);
            return estActif.IsSuccess && estActif.Value;
        }

        /// <summary>
        /// Builds a recovery context in NouveauClient mode with the code as recovery key, runs it
        /// for the current domain, and returns only IsSuccess; the error details are dropped.
        /// </summary>
        private static bool RecuperationConnectionPFI(string codeTemporaire)
        {
            var contexte = new ContexteRecuperationChangementPoste()
            {
                ClefRecuperation = codeTemporaire,
                ModeNouveauPoste = ModeNouveauPoste.NouveauClient
            };

            var result = new PiloteRecuperationChangementPoste(new GestionnaireChangementPostePIClient()).Recuperer(UIContextBase<EntreeComptaUIContext>.DefaultContext.IdDomaine, contexte);

            return result.IsSuccess;
        }

        /// <summary>
        /// Does nothing when no item is being edited. A one-step wait gauge frames the work. The
        /// form closes only when InitialiserDossier succeeds; an exception is shown as an
        /// unexpected error, and the finally block stops the gauge in every case.
        /// </summary>
        private void FinaliserAssistant()
        {
            if (this.CurrentItem?.UpdatingEntity != null)
            {
                BusinessResult blResult = new BusinessResult();

                string msgProgression = ApplicationResources.Instance.GetString("ComptaGenerale.GestionEntreprises.GestionDossiers.InitialisationDossiers.InitialisationDossierFAH.AssistantInitialisationDossierFahForm.InitDossierTortaliaLive");
                Wait wait = new Wait();

                wait.Start(WaitDialogMode.Jauge, WaitOptions.None, 1, msgProgression, msgProgression);
                try
                {
                    blResult.Merge(this.InitialiserDossier());
                    if (this.CheckBusinessResult(blResult))
                    {
                        // Reached only when CheckBusinessResult accepts the merged result. On
                        // failure the wizard stays open.
                        this.WizardPageManager.ExecuterActionFermetureForm();
                    }
                }
                catch (Exception ex)
                {
                    this.GererErreurInattendue(ex);
                }
                finally
                {
                    wait.Stop();
                }
            }
        }

        /// <summary>
        /// Shows only the exception message, through the same CheckBusinessResult path as business
        /// errors.
        /// </summary>
        private void GererErreurInattendue(Exception ex)
        {
            var blResult = new BusinessResult();
            blResult.AddError(COBusinessErrorKinds.ErreurInattendue, ex.Message);
            this.CheckBusinessResult(blResult);
        }

        /// <summary>
        /// Before importing, checks the company volume allowed by the licence for the current
        /// domain. If it is exceeded, an error dialog is shown and the method returns without
        /// closing the wizard. Otherwise the import runs, a success or failure dialog is shown, the
        /// wizard closes in both cases, and on success a training page opens.
        /// </summary>
        private void FinaliserAssistantMigrationLive()
        {
            if (this.CurrentItem?.UpdatingEntity != null)
            {
                var contexteAccesseur = FabriqueContexteAccesseur.ObtenirContexteAccesseur();

                // FournirVolumetrieAutorisee is asked for the "Entreprises" volume, and the helper
                // compares it with the domain's data through the accessor context.
                if (ControleDossierImportHelper.GetEstVolumetrieDepassee(new FournisseurLicenceInitialisationDossierClient(ClientContext.Current.InstalledLicence).FournirVolumetrieAutorisee("Entreprises"), UIContextBase<EntreeComptaUIContext>.DefaultContext.IdDomaine, contexteAccesseur))
                {
                    using (UIForm form = new UIForm())
                    {
                        form.Title = ApplicationResources.Instance.GetString("ComptaGenerale.GestionEntreprises.GestionDossiers.InitialisationDossiers.InitialisationDossierFAH.AssistantInitialisationDossierFahForm.TitreModuleFinMigrationKO");
                        form.Content = ApplicationResources.Instance.GetString(ApplicationResources.Instance.GetString("ComptaGenerale.Migrations.MigrationOnPremiseVersLive.ControleDossierImport.ErreurVolumetrieDepassee"));
                        form.ShowDialog();
                    }            
                }
                else
                {
                    // The import pilot is built for the current domain and run synchronously on
                    // this thread.
                    var resultTraitementMigration = new FabriquePiloteMigrationPFIVersLive(UIContextBase<EntreeComptaUIContext>.DefaultContext.IdDomaine).FabriquerPiloteImport().ExecuterTraitement();

                    if (resultTraitementMigration.IsSuccess)
                    {
                        // The trace is sent only on success, before the dialog appears.
                        AjouterTraceAppinsightFinTraitement();
                        using (UIForm form = new UIForm())
                        {
                            form.Title = ApplicationResources.Instance.GetString("ComptaGenerale.GestionEntreprises.GestionDossiers.InitialisationDossiers.InitialisationDossierFAH.AssistantInitialisationDossierFahForm.TitreModuleFinMigrationOK");
                            form.Content = ApplicationResources.Instance.GetString("ComptaGenerale.GestionEntreprises.GestionDossiers.InitialisationDossiers.InitialisationDossierFAH.AssistantInitialisationDossierFahForm.ContentModuleFinMigrationOK");
                            form.ShowDialog();
                        }
                    }
                    else
                    {
                        using (UIForm form = new UIForm())
                        {
                            form.Title = ApplicationResources.Instance.GetString("ComptaGenerale.GestionEntreprises.GestionDossiers.InitialisationDossiers.InitialisationDossierFAH.AssistantInitialisationDossierFahForm.TitreModuleFinMigrationKO");
                            form.Content = ApplicationResources.Instance.GetString(ApplicationResources.Instance.GetString("ComptaGenerale.GestionEntreprises.GestionDossiers.InitialisationDossiers.InitialisationDossierFAH.AssistantInitialisationDossierFahForm.MessageMigrationEchoueContacterSupport"));
                            form.ShowDialog();
                        }
                    }

                    // The wizard closes after both the success dialog and the failure dialog.
                    this.WizardPageManager.ExecuterActionFermetureForm();

                    if (resultTraitementMigration.IsSuccess)
                    {
                        // UseShellExecute makes the shell open the URL with its default handler.
                        System.Diagnostics.Process.Start(new ProcessStartInfo("https://formation.example/") { UseShellExecute = true });
                    }
                }
            }
        }

        /// <summary>
        /// Sends a MigrationOnPremiseVersLive event with the local reception time, formatted
        /// dd/MM/yyyy HH:mm:ss, and a fixed state text.
        /// </summary>
        private void AjouterTraceAppinsightFinTraitement()
        {
            var traceParameters = new TraceEventParameters();
            traceParameters.SetProperty("Date de réception des données", DateTime.Now.ToString("dd/MM/yyyy HH:mm:ss"));
            traceParameters.SetProperty("Etat", "Données reçues");

            Lanlavik.Diagnostics.Trace.TrackEvent("MigrationOnPremiseVersLive", traceParameters);
        }

        /// <summary>
        /// Three steps in order, each run only while the result is still successful. First the
        /// dossier is created (from a PFI backup in Miniature mode, otherwise from the entered
        /// parameters), then the company is billed, then the GC domain is initialised for the same
        /// dossier code.
        /// </summary>
        private BusinessResult InitialiserDossier()
        {
            BusinessResult traitementResult = new BusinessResult();

            var contexte = this.CurrentItem.UpdatingEntity;
            string codeDossier = string.Empty;

            // In Miniature mode the code comes from the received backup. If the result has no
            // value, the code stays empty.
            if (contexte.ModeInitialisation == ModeInitialisationDossierFah.Miniature)
            {
                var resultatInitDossier = this.InitialiserDossierViaSauvegardePfi();
                traitementResult.Merge(resultatInitDossier);

                if (traitementResult.IsSuccess && resultatInitDossier.Value != null)
                {
                    codeDossier = resultatInitDossier.Value.CodeDossier;
                }
            }
            else
            {
                traitementResult.Merge(InitialiserDossierAMinima(contexte));
                // The code is taken from the entry even when creation failed; the later steps are
                // skipped by the IsSuccess checks.
                codeDossier = contexte.NomEntrepriseInfo.CodeDossier;
            }

            if (traitementResult.IsSuccess)
            {
                //Pas de facturation pour une initialisation via sauvegarde hors live
                if (!(contexte.ModeInitialisation == ModeInitialisationDossierFah.Miniature && !ApplicationHelper.EstTortaliaLive()))
                {
                    traitementResult.Merge(FacturerEntreprise(codeDossier));
                }
            }

            if (traitementResult.IsSuccess)
            {
                // The GC domain initialiser receives the dossier code and the live flag.
                traitementResult.Merge(new InitialisateurDomaineGC(codeDossier, ApplicationHelper.EstTortaliaLive(), new FournisseurDossierInitDomaineGC(), new FournisseurInitDomaineServiceGC()).Initialiser());
            }

            return traitementResult;
        }

        /// <summary>
        /// Does nothing unless at least one billing flag is set. It then loads the company by
        /// dossier code and sends the billing mail with both flags and the distributor. A null
        /// company leaves the result successful without sending a mail.
        /// </summary>
        private BusinessResult FacturerEntreprise(string codeDossier)
        {
            BusinessResult traitementResult = new BusinessResult();

            if (this.CurrentItem.FacturationInfo.EstDemandeFacturationCO.Value || this.CurrentItem.FacturationInfo.EstDemandeFacturationGC.Value)
            {
                var resultatChargerEntreprise = ServiceProviderHelper<IFicheEntrepriseService>.Instance.ChargerEntrepriseParCodeDossier(codeDossier);
                traitementResult.Merge(resultatChargerEntreprise);

                if (traitementResult.IsSuccess && resultatChargerEntreprise.Value != null)
                {
                    traitementResult.Merge(GestionnaireEnvoiMailFacturationEntreprise.EnvoyerMailFacturation(resultatChargerEntreprise.Value, this.CurrentItem.FacturationInfo.EstDemandeFacturationCO.Value, this.CurrentItem.FacturationInfo.EstDemandeFacturationGC.Value, _distributeur));
                }
            }

            return traitementResult;
        }

        /// <summary>
        /// In FAH mode the backup is received from the live platform, with the token as the only
        /// list element. The first returned dossier becomes the result and, when the company type
        /// is set, that dossier is updated for it. Outside FAH a helper receives the backup for the
        /// current domain instead.
        /// </summary>
        private BusinessResult<ResultatInitialisationDossier> InitialiserDossierViaSauvegardePfi()
        {
            BusinessResult<ResultatInitialisationDossier> resultRecevoir = new BusinessResult<ResultatInitialisationDossier>();

            if (ApplicationHelper.EstModeFAH)
            {
                var reponseRecevoir = ServiceProviderHelper<IEchangeurFichierPlateformeTortaliaLiveService>.Instance.Recevoir(new List<string>() { this.CurrentItem.TokenInfo.TokenPFI });
                resultRecevoir.Merge(reponseRecevoir);

                if (resultRecevoir.IsSuccess && reponseRecevoir.Value != null)
                {
                    // The request holds a single token, and the first returned element is taken as
                    // its dossier.
                    resultRecevoir.Value = reponseRecevoir.Value.First();
                    // The ?. chain skips the update when the context or the SIREN info is missing.
                    if (this.CurrentItem.UpdatingEntity?.EntrepriseSirenInfo?.TypeFonctionnaliteEntreprise != null)
                    {
                        resultRecevoir.Merge(this.MiseAJourDossierEntreprise(resultRecevoir.Value.CodeDossier, this.CurrentItem.UpdatingEntity.EntrepriseSirenInfo.TypeFonctionnaliteEntreprise));
                    }
                }
            }
            else
            {
                resultRecevoir.Merge(EchangeurFichierPlateformeSauvegardeHelper.Recevoir(UIContextBase<EntreeComptaUIContext>.DefaultContext.IdDomaine, this.CurrentItem.TokenInfo.TokenPFI));
            }

            return resultRecevoir;
        }

        /// <summary>
        /// Loads the dossier by code, sets EstEntrepriseFacturee from the Comptabilite flag, makes
        /// sure the application code is listed when Facturation is set, and then saves.
        /// </summary>
        private BusinessResult<DossierEntreprise> MiseAJourDossierEntreprise(string codeDossier, TypeFonctionnaliteEntreprise typeFonctionnalite)
        {
            BusinessResult<DossierEntreprise> result = new BusinessResult<DossierEntreprise>();

            var resultatDossier = this.InstanceFor<DossierDataProvider>(DossierDataProvider.Description).ChargerDossierParCode(codeDossier);
            result.Merge(resultatDossier);

            if (result.IsSuccess && resultatDossier.Value != null)
            {
                DossierEntreprise dossierEntp = resultatDossier.Value.DossierEntreprise;
                // HasFlag tests the chosen type for the Comptabilite bits, so a combined type
                // counts for each flag it contains.
                dossierEntp.EstEntrepriseFacturee = typeFonctionnalite.HasFlag(TypeFonctionnaliteEntreprise.Comptabilite);
                
                if (typeFonctionnalite.HasFlag(TypeFonctionnaliteEntreprise.Facturation))
                {
                    // On souhaite remettre en selection les codes applications désactivés au sein du dossier.
                    if (!dossierEntp.ListeCodeApplication.Contains(Lanlavik.Progiciel.RadicalApplication.BellatroDafResult.ToString()))
                    {
                        dossierEntp.ListeCodeApplication.Add(Lanlavik.Progiciel.RadicalApplication.BellatroDafResult.ToString());
                    }
                }
                
                // The save result comes back through an out parameter and is merged, so a save
                // failure fails the whole initialisation.
                ServiceProviderHelper<IDossierEntrepriseService>.Instance.EnregistrerDossierEntp(dossierEntp, out var resultatDossierEntp);
                result.Merge(resultatDossierEntp);
            }

            return result;
        }

        /// <summary>
        /// Fails early when ControlerExistanceDossier rejects the code. Otherwise it builds the
        /// parameters (country FR when the licence has none) and calls the service; outside FAH
        /// mode it also sends the same parameters through the interop sender.
        /// </summary>
        private static BusinessResult InitialiserDossierAMinima(ContexteAssistantInitDossierFah contexte)
        {
            var resultat = InitialisationDossierRules.ControlerExistanceDossier(contexte.NomEntrepriseInfo.CodeDossier, new FournisseurDonneesInitDossierClient());
            if (resultat.IsSuccess)
            {
                ParametreInitialisationDossierAMinima contexteAMinima = InitialisationDossierFahUIRules.CreerParametreInitialisationDossierAMinima(contexte, ClientContext.Current.InstalledLicence.Country ?? "FR");
                resultat.Merge(ServiceProviderHelper<IInitialisationDossierService>.Instance.InitialiserDossierAMinima(contexteAMinima));

                if (resultat.IsSuccess && !ApplicationHelper.EstModeFAH)
                {
                    resultat.Merge(new InitialisationDossierInteropServiceSender().InitialiserDossierAMinima(contexteAMinima));
                }
            }
            return resultat;
        }

        #region Commandes View

        /// <summary>
        /// Command exposed to the view through its static command property.
        /// </summary>
        public ViewCommand OuvrirEspaceDecouverteCommand
        {
            get
            {
                return this.GetValue(OuvrirEspaceDecouverteCommandProperty);
            }
        }

        /// <summary>
        /// Static command property; its execute handler opens a support page and does not read the
        /// module.
        /// </summary>
        public static readonly Lanlavik.Windows.Data.Internal.ViewBase<Lanlavik.Windows.Data.ItemOfEntity<ContexteAssistantInitDossierFah>>.ViewCommandProperty<AssistantInitialisationDossierFahModule> OuvrirEspaceDecouverteCommandProperty =
            new Lanlavik.Windows.Data.Internal.ViewBase<Lanlavik.Windows.Data.ItemOfEntity<ContexteAssistantInitDossierFah>>.ViewCommandProperty<AssistantInitialisationDossierFahModule>(nameof(OuvrirEspaceDecouverteCommand),
                OuvrirEspaceDecouverteCommandProperty_Execute);

        private static void OuvrirEspaceDecouverteCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<AssistantInitialisationDossierFahModule> e)
        {
            UrlHelper.OpenUrl("https://support.example/node/15776");
        }

        /// <summary>
        /// Command for the terms-of-sale link on the billing page.
        /// </summary>
        public ViewCommand LienCGVFacturationCommand
        {
            get
            {
                return this.GetValue(LienCGVFacturationCommandProperty);
            }
        }

        /// <summary>
        /// Static command property; the handler picks the page by live mode only.
        /// </summary>
        public static readonly Lanlavik.Windows.Data.Internal.ViewBase<Lanlavik.Windows.Data.ItemOfEntity<ContexteAssistantInitDossierFah>>.ViewCommandProperty<AssistantInitialisationDossierFahModule> LienCGVFacturationCommandProperty =
            new Lanlavik.Windows.Data.Internal.ViewBase<Lanlavik.Windows.Data.ItemOfEntity<ContexteAssistantInitDossierFah>>.ViewCommandProperty<AssistantInitialisationDossierFahModule>(nameof(LienCGVFacturationCommand),
                LienCGVFacturationCommandProperty_Execute);

        private static void LienCGVFacturationCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<AssistantInitialisationDossierFahModule> e)
        {
            // Live and non-live each open their own support page.
            if (ApplicationHelper.EstTortaliaLive())
            {
                UrlHelper.OpenUrl("https://support.example/node/16230");
            }
            else
            {
                UrlHelper.OpenUrl("https://support.example/node/16231");
            }
        }

        /// <summary>
        /// Visible only in FAH mode when EstDistributeurLANLAVIK is true; collapsed in every other
        /// case.
        /// </summary>
        public Visibility VisibiliteEspaceDecouverte
        {
            get
            {
                return !ApplicationHelper.EstModeFAH || !_distributeur.EstDistributeurLANLAVIK ? Visibility.Collapsed : Visibility.Visible;
            }
        }

        /// <summary>
        /// Reads _distributeur, which RecupererDistributeur sets during OnInitialized.
        /// </summary>
        public Visibility VisibiliteConditionsTarifaires
        {
            get
            {
                return _distributeur.EstDistributeurLANLAVIK ? Visibility.Visible : Visibility.Collapsed;
            }
        }

        /// <summary>
        /// Picks the billing warning text according to EstDistributeurLANLAVIK.
        /// </summary>
        public string TexteVolumeDossierDepasseFutureFacturation
        {
            get
            {
                return _distributeur.EstDistributeurLANLAVIK ?
                    ApplicationResources.Instance.GetString("ComptaGenerale.GestionEntreprises.GestionDossiers.InitialisationDossiers.InitialisationDossierFAH.ConfirmationFacturationForm.VolumeDossierIndivDepasseFutureFacturation") :
                    ApplicationResources.Instance.GetString("ComptaGenerale.GestionEntreprises.GestionDossiers.InitialisationDossiers.InitialisationDossierFAH.ConfirmationFacturationForm.VolumeDossierIndivDepasseFutureFacturationDistributeurNonLanlavik");
            }
        }
        #endregion

        #endregion
    }
}
