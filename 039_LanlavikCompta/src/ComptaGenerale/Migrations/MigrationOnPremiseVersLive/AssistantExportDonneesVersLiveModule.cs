/*
 * Runs the wizard that exports accounting files from the on-premise base to Live. OnInitialized
 * first loads the files in base and whether any linked company is tied to ElreNex into static
 * properties. It then builds the context entity and its three child entities in edit mode, and
 * registers the pages in order: prerequisites (only when a company is linked), introduction, then
 * file selection. Finish runs the selection checks and then the orchestrator export, and reports
 * the result. Changes to the selection recompute the treasury-forecast flag through an
 * ItemsChanging handler.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Lanlavik.Data;
using Lanlavik.Windows.Data;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.CFGIP.General.Tiers;
using Lanlavik.ServiceModel;
using Lanlavik.Compta.ComptaGenerale.Migrations.MigrationOnPremiseVersLive.Export;
using Lanlavik.Compta.ComptaGenerale.Migrations.MigrationOnPremiseVersLive.AssistantExportDonneesVersLive;
using Lanlavik.Compta.ComptaGenerale.Administrations.AuditeurClient;
using Lanlavik.Compta.ComptaGenerale.Common.Interop;
using Lanlavik.Compta.ComptaGenerale.Transverses.TraitementsOrdonnes.Traitements;
using Lanlavik.Compta.Common.ApplicationParametree.Exploiter;
using Lanlavik.Diagnostics;
using Lanlavik.Diagnostics.Tracing;
using Lanlavik.Windows;
using Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.InitialisationDossiers.InitialisationDossierFAH;
using Lanlavik.Compta.ComptaGenerale.Migrations;
using IDossierService = Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers.IDossierService;
using IEntrepriseService = Lanlavik.CFGIP.General.Tiers.IEntrepriseService;

namespace Lanlavik.Compta.ComptaGenerale.Migrations.MigrationOnPremiseVersLive
{
    public class AssistantExportDonneesVersLiveModule : UIItemModule<ContexteExportDonneesUI, ContexteExportDonneesUIView>
    {
        public WizardManager WizardManager { get; }

        public WizardPageManager WizardPageManager { get; }

        /// <summary>
        /// Static, so it is shared by every instance and by TexteDossierSelectionne; it is empty
        /// if listing the files failed or returned no value.
        /// </summary>
        public static List<Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers.Dossier> ListeDossierEnBase { get; set; }

        public static bool PossedeDossierElreNex { get; set; }

        public AssistantExportDonneesVersLiveModule()
        {
            WizardManager = new WizardManager();

            WizardPageManager = new WizardPageManager(WizardManager);

            // The handler fires before a new selection is stored, so it works from the proposed
            // items rather than the current list.
            DossierAMigrerInfoView.ListeDossierIdSelectionnesProperty.ItemsChanging += ListeDossierIdSelectionnesProperty_ItemsChanging;

            // Finish stays disabled until Wizard_CanFinish allows it.
            WizardManager.CanFinishExecute += Wizard_CanFinish;
        }
        
        private void Wizard_CanFinish(object sender, WizardCanExecuteEventArgs e)
        {
            // A null acceptance counts as not accepted, and an empty selection also blocks Finish.
            e.CanExecute = CurrentItem.DossierAMigrerInfo.EstAvertissementDesactivationFonctionnalitesAccepte.GetValueOrDefault()
                                    && CurrentItem.DossierAMigrerInfo.ListeDossierIdSelectionnes.Any();
        }

        public override void OnInitialized()
        {
            base.OnInitialized();

            // Must run before the entity is built: the selection defaults and the page list read
            // ListeDossierEnBase and PossedeDossierElreNex.
            InitialiserDonneesAssistant();

            InitialiserEntitePrincipale();

            InitialiserPageManager();
        }
        
        private void InitialiserDonneesAssistant()
        {
            ListeDossierEnBase = new List<Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers.Dossier>();

            // Lists the accounting files through the data provider and checks the result before
            // using it.
            var resultatDossiers = InstanceFor<DossierDataProvider>(DossierDataProvider.Description).ListerDossiersComptables();

            // On failure the method returns early, leaving ListeDossierEnBase empty for the Count
            // reads in the later initialisation steps.
            if (!CheckBusinessResult(resultatDossiers))
                return;

            if (resultatDossiers.Value != null)
            {
                ListeDossierEnBase = resultatDossiers.Value;

                // The ids of every listed file are sent to the company service so the linked
                // companies can be checked for ElreNex.
                var listeDossierIdCourts = ListeDossierEnBase.Select(d => d.Id).ToList();

                var resultatEntreprises = ServiceProviderHelper<IEntrepriseService>.Instance.LireListeEntreprise(listeDossierIdCourts);

                if (!CheckBusinessResult(resultatEntreprises))
                    return;

                if (resultatEntreprises.Value != null)
                {
                    // True as soon as one returned company's accounting information is marked as
                    // linked; the flag is only assigned when the company list is not null.
                    PossedeDossierElreNex = resultatEntreprises.Value.Any(e => e.Description.InformationsComptables.EstLieElrenex);
                }
            }
        }

        private void InitialiserEntitePrincipale()
        {
            // The later initialisation steps read these three child entities back through
            // CurrentItem, so they must be created here first.
            CurrentEntity = new ContexteExportDonneesUI
            {
                IntroductionExportDonnees = new IntroductionExportDonnees(),
                DossierAMigrerInfo = new DossierAMigrerInfo(),
                PrerequisExportDonnees = new PrerequisExportDonnees()
            };

            // The root goes into edit mode before each child's own BeginEdit in the steps below.
            CurrentItem.BeginEdit();

            InitialiserEntiteIntroductionExportDonnees();

            InitialiserEntiteDossierAMigrerInfo();

            InitialiserEntitePrerequisExportDonnees();
        }

        private void InitialiserEntitePrerequisExportDonnees()
        {
            //On est obligé de faire ce traitement pour que la mise à jour de la valeur de la propriete EstPrerequisLus soit effective,
            //sinon la valeur saisie (true/false) est considérée comme invalide et n'est donc pas transmise au WizardPage via le lien bindé entre les 2
            CurrentItem.PrerequisExportDonnees.BeginEdit();

            CurrentItem.PrerequisExportDonnees.EstPrerequisLus = true;

            // After this second assignment the prerequisites start unconfirmed.
            CurrentItem.PrerequisExportDonnees.EstPrerequisLus = false;
        }

        private void InitialiserEntiteIntroductionExportDonnees()
        {
            //On est obligé de faire ce traitement pour que la mise à jour de la valeur de la propriete EstMailRecu soit effective,
            //sinon la valeur saisie (true/false) est considérée comme invalide et n'est donc pas transmise au WizardPage via le lien bindé entre les 2
            CurrentItem.IntroductionExportDonnees.BeginEdit();

            CurrentItem.IntroductionExportDonnees.EstMailRecu = true;

            // After this second assignment the mail receipt starts unconfirmed.
            CurrentItem.IntroductionExportDonnees.EstMailRecu = false;
        }

        private void InitialiserEntiteDossierAMigrerInfo()
        {
            CurrentItem.DossierAMigrerInfo.BeginEdit();

            // This must come before the treasury check on the next line, which reads the selection
            // back from CurrentItem.
            CurrentEntity.DossierAMigrerInfo.ListeDossierIdSelectionnes = InitialiserListeDossierIdSelectionnes();

            CurrentItem.DossierAMigrerInfo.ContientDossierAvecPrevisionTresorerie = InitialiserContientDossierAvecPrevisionTresorerie();

            // For example, 3 files in base give true, while 0 or 1 give false.
            CurrentItem.DossierAMigrerInfo.PossedePlusieursDossiersEnBase = (ListeDossierEnBase.Count > 1);
        }
        
        /// <summary>
        /// With exactly one file in base, its id is preselected. With 0 files or 2 or more, the
        /// list starts empty and the user must choose.
        /// </summary>
        private static List<Guid> InitialiserListeDossierIdSelectionnes()
        {
            var listeDossierIdSelectionnes = new List<Guid>();

            //Par defaut, si un seul dossier est existant, le selectionner automatiquement.
            if (ListeDossierEnBase.Count == 1)
            {
                listeDossierIdSelectionnes.Add(ListeDossierEnBase[0].Id);
            }

            return listeDossierIdSelectionnes;
        }

        private Boolean InitialiserContientDossierAvecPrevisionTresorerie()
        {
            // The check only runs when exactly one file exists, which is the only case where a
            // selection is preselected. Otherwise the flag starts false and is set when the
            // selection changes.
            return ListeDossierEnBase.Count == 1 && EstDossierAvecPrevisionTresorerie(CurrentItem.DossierAMigrerInfo.ListeDossierIdSelectionnes.ToList());
        }

        private void InitialiserPageManager()
        {
            // The prerequisites page is only added when a linked company exists, and it then
            // becomes the first page, leading to the introduction.
            if (PossedeDossierElreNex)
            {
                WizardPageManager.CreerPage(AssistantExportDonneesPages.PagePrerequisExportDonneesControl,
                                            CurrentItem.PrerequisExportDonnees,
                                            () => AssistantExportDonneesPages.PageIntroductionExportDonneesControl);
            }

            // The third argument supplies the next page to go to from this one.
            WizardPageManager.CreerPage(AssistantExportDonneesPages.PageIntroductionExportDonneesControl,
                                        CurrentItem.IntroductionExportDonnees,
                                        () => AssistantExportDonneesPages.PageSelectionDossiers);

            // With no next page, file selection is the last page, where Finish applies.
            WizardPageManager.CreerPage(AssistantExportDonneesPages.PageSelectionDossiers, CurrentItem.DossierAMigrerInfo, null);

            WizardPageManager.AtteindrePremierePage();

            WizardPageManager.DefinirActionSurTerminer(() => { FinaliserAssistant(); });
        }

        private void ListeDossierIdSelectionnesProperty_ItemsChanging(object sender, PrimitiveItemsChangingEventArgs<Guid> e)
        {
            // The flag follows every change of the selection, so it always describes the files
            // that are about to be selected.
            CurrentItem.DossierAMigrerInfo.ContientDossierAvecPrevisionTresorerie = EstDossierAvecPrevisionTresorerie(e.ProposedItems.ToList());
        }

        private void FinaliserAssistant()
        {
            var resultatMergee = new BusinessResult();

            // The export result is kept apart from the merged result because its Value carries the
            // temporary code and the error messages.
            var resultatExportDonnees = LancerExport();

            resultatMergee.Merge(resultatExportDonnees);

            if (resultatMergee.IsSuccess)
            {
                AjouterTraceAppinsightFinTraitement();

                // On success the form is closed before the confirmation is shown. The temporary
                // code is read from the export value, which LancerExport only sets once validation
                // has passed.
                WizardPageManager.ExecuterActionFermetureForm();

                AfficherConfirmationFinExport(resultatExportDonnees.Value.CodeTemporairePFI.Code);
            }
            else
            {
                var messageErreur = String.Empty;

                // A file-entry processing violation, such as a locked file, replaces the generic
                // text. Its message is shown alone.
                if (resultatMergee.Violations.Any(v => v.ErrorKind == COBusinessErrorKinds.TraitementEntreeDossier))
                {
                    //Pour le controle de lock dossier, prendre en priorité le message de cette violation
                    messageErreur = resultatMergee.Violations.First(v => v.ErrorKind == COBusinessErrorKinds.TraitementEntreeDossier).Message;
                }
                else
                {
                    // Without that violation, the generic failure text is used, followed on a new
                    // line by the export's own error messages when any exist.
                    messageErreur = ApplicationResources.Instance.GetString("ComptaGenerale.Migrations.MigrationOnPremiseVersLive.AssistantExportDonneesVersLiveForm.MessageEchecMigration");
                    if (resultatExportDonnees.Value != null && !String.IsNullOrEmpty(resultatExportDonnees.Value.MessagesErreurs))
                    {
                        messageErreur += Environment.NewLine + resultatExportDonnees.Value.MessagesErreurs;
                    }
                }

                DialogBox.Error(messageErreur);

                // The form also closes after a failure, so every Finish ends the wizard.
                WizardPageManager.ExecuterActionFermetureForm();
            }
        }

        private void AjouterTraceAppinsightFinTraitement()
        {
            var traceParameters = new TraceEventParameters();

            // Local time, formatted as day/month/year with a 24-hour clock.
            traceParameters.SetProperty("Date d'envoi des données", DateTime.Now.ToString("dd/MM/yyyy HH:mm:ss"));
            traceParameters.SetProperty("Etat", "Données envoyées");

            Trace.TrackEvent("MigrationOnPremiseVersLive", traceParameters);
        }

        private BusinessResult<ResultatExportDonneesVersPFI> LancerExport()
        {
            var resultat = new BusinessResult<ResultatExportDonneesVersPFI>();

            // Checks the selected ids against the files in base, using the file-entry processing
            // pilot and the file service. The export only starts if these checks pass.
            resultat.Merge(ExportDonneesVersLiveRules.ControlerListeDossierIdSelectionnes(CurrentItem.DossierAMigrerInfo.ListeDossierIdSelectionnes,
                                                                                          new FournisseurPiloteCoMigrationTraitementEntreeDossier(),
                                                                                          ServiceProviderHelper<IDossierService>.Instance,
                                                                                          ListeDossierEnBase));
            
            if (resultat.IsSuccess)
            {
                var resultatLancementExport = OrchestrateurExportOnPremiseVersLive.LancerExport(CurrentItem.DossierAMigrerInfo.ListeDossierIdSelectionnes.ToList());

                resultat.Merge(resultatLancementExport);

                // The export value is copied across. When validation fails this line is never
                // reached, so Value stays unset.
                resultat.Value = resultatLancementExport.Value;
            }
            
            return resultat;
        }

        private void AfficherConfirmationFinExport(String codeTemporaireChangementPostePFI)
        {
            DialogBox.ShowMessage(ApplicationResources.Instance.GetString("ComptaGenerale.Migrations.MigrationOnPremiseVersLive.AssistantExportDonneesVersLiveForm.ConfirmationExportDonnees", codeTemporaireChangementPostePFI), System.Windows.MessageBoxButton.OK);
        }

        private Boolean EstDossierAvecPrevisionTresorerie(List<Guid> listeIdDossier)
        {
            // Asks the rules whether any of the given files has treasury forecasts, using the
            // client auditor and the parameter context.
            var resultat = ExportDonneesVersLiveRules.EstPresencePrevisionTresorerie(listeIdDossier,
                                                                                      new AuditeurClientManager(),
                                                                                      new ContexteParametreProvider());

            // A failing result counts as no treasury forecast.
            return CheckBusinessResult(resultat) && resultat.Value;
        }

        public static String TexteDossierSelectionne
        {
            // Reads the Code of the first file, so it needs ListeDossierEnBase to hold at least
            // one entry.
            get { return ApplicationResources.Instance.GetString("ComptaGenerale.Migrations.MigrationOnPremiseVersLive.ChoixDossierExport.Introduction1Dossier", ListeDossierEnBase[0].Code); }
        }
    }
}
