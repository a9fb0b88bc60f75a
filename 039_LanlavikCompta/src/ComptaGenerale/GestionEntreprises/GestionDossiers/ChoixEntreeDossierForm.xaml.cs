/*
 * Shows a modal folder-choice dialog and turns the user's answer into an
 * AfterDomainIsSelectedResult. LancerChoixDossier works on a deep copy of the parameters and keeps
 * showing the dialog. Cancel ends it with KillApplication. Custom1 reloads the company list and
 * shows the dialog again. OK hands the selection to TraiterChoixDossier, whose flag decides
 * whether the dialog reopens. TraiterChoixDossier asks the module to process the request, and in
 * Prestataire mode it checks and may correct post/server transfer anomalies. The form and its
 * module share the current selection, the filters and the backup-upload request, so the module
 * must exist before its event is wired.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using Lanlavik.ComponentModel;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.Common.Enumerations;
using Lanlavik.Compta.Common.LibrairiesTechniques.Metrics;
using Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur;
using Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.ChoixEntreprise;
using Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.ChoixEntreprise.Lookup;
using Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.InitialisationDossiers.InitialisationDossierFAH;
using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques;
using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.UIControls;
using Lanlavik.Compta.ComptaGenerale.Transverses.Sauvegardes;
using Lanlavik.Compta.Menus;
using Lanlavik.Data;
using Lanlavik.Diagnostics;
using Lanlavik.Progiciel.Data.Domain;
using Lanlavik.Progiciel.Windows;
using Lanlavik.ServiceModel;
using Lanlavik.Windows;
using Lanlavik.Windows.Controls;
using Lanlavik.Windows.Data;
using static Lanlavik.Windows.DialogBox;
using Lanlavik.Windows.Host;
using Lanlavik.Windows.Input;

namespace Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers {
    using Application = Lanlavik.Progiciel.Windows.Application;

    /// <summary>
    /// Permet de gérer de la sélection d'un dossier.
    /// </summary>
    [SuppressMessage( "StyleCop.CSharp.DocumentationRules", "SA1601:PartialElementsMustBeDocumented", Justification = "Commentaipersonnalisé dans Form.cs" )]
    public partial class ChoixEntreeDossierForm : UIForm {
        #region Méthodes

        /// <summary>
        /// Création et association du contexte de module à la form
        /// </summary>
        private void InitializeModule() => this.InternalModule = UIModuleFactory.CreateModule<ChoixEntreeDossierModule>();

        #region Gestion du module

        /// <summary>
        /// Module associé à cette forme.
        /// </summary>
        public ChoixEntreeDossierModule Module {
            // The cast throws InvalidCastException if InternalModule was set to anything other
            // than a ChoixEntreeDossierModule, so the setter should only receive that type.
            get => (ChoixEntreeDossierModule)this.InternalModule;
            set => this.InternalModule = value;
        }

        #endregion Gestion du module.

        /// <summary>
        /// Constructeur
        /// </summary>
        public ChoixEntreeDossierForm() {
            this.InitializeComponent();

            // Must run before the SimuleClicOk subscription below, since Module is read from
            // InternalModule and would otherwise be null.
            this.InitializeModule();

            // OK is the default result of the dialog host for this form.
            this.DefaultResult = DialogHostFlags.OK;

            this.Module.SimuleClicOk += this.Module_SimuleClicOk;

            this.PrepareParamChanged += this.ChoixEntreeDossierForm_PrepareParamChanged;
            this.Loaded += this.ChoixEntreeDossierForm_Loaded;

            this.DialogButtonClick += this.ChoixEntreeDossierForm_DialogButtonClick;

            // The button list is built once per form instance, so the permission to create a
            // folder is evaluated at construction and not on each display.
            this.CreationBoutonsSpecifiques();
        }

        private void ChoixEntreeDossierForm_DialogButtonClick(object sender, DialogHostButtonClickEventArgs e) {
            // Only the Custom1 button reacts here: it executes the company-initialisation command
            // with AppelantGereFenetre set to true. LancerChoixDossier then handles a Custom1
            // dialog result by reloading the company list.
            if (e.Action == DialogHostFlags.Custom1) {
                ((DelegateCommand<object>)LanceurInitEntreprise.CreerDelegateCommandOuvrirFenetreInitialisationEntreprise(null)).Execute(new ContexteAssistantInitDossier(){AppelantGereFenetre = true});
            }
        }

        /// <summary>
        /// Pour ne pas fermer la fenêtre on traite le cas particulier de la touche Entrée en gardant le focus sur la fenêtre (voir MAN-940)
        /// </summary>
        protected override void OnPreviewKeyDown(KeyEventArgs e) {
            // Enter is intercepted before the dialog host sees it. Inside the filter panel it
            // applies the filter. Anywhere else it runs the OK command explicitly.
            if (e.Key == Key.Return) {
                if (VisualHelper.EstEnfantDe(Keyboard.FocusedElement as DependencyObject, this.xPanneauFiltre)) {
                    // Pushes the focused editor's value into its binding source first, so the
                    // filter uses what was just typed. The filter is skipped if that update fails.
                    if (BindingHelper.UpdateSourceFromFocusedElement()) {
                        this.Module.AppliquerFiltreCommand.Execute(this);
                    }
                } else {
                    UICommands.Ok.Execute(null, this);
                }

                // Marking the key handled stops base processing of Enter in both branches; every
                // other key goes to the base class.
                e.Handled = true;
            } else {
                base.OnPreviewKeyDown(e);
            }
        }

        /// <summary>
        /// Déclenche au chargement de la form.
        /// </summary>
        /// <param name="sender">L'objet appelant.</param>
        /// <param name="e">Les parametres de l'evenement.</param>
        private void ChoixEntreeDossierForm_Loaded(object sender, RoutedEventArgs e) {
            // Links the search box to the company grid so searching works on that list, then gives
            // it focus so the user can type immediately.
            this.xRechercher.AttachedDataGrid = this.xChoixEntrepriseControl.xListeEntreprises;
            UIFocusManager.SetFocus(this.xRechercher);
        }

        /// <summary>
        /// Déclenche le changement de données pour la form.
        /// </summary>
        /// <param name="sender">L'objet appelant.</param>
        /// <param name="e">Les parametres de l'evenement.</param>
        private void ChoixEntreeDossierForm_PrepareParamChanged(object sender, ParamChangeEventArgs e) => this.Module.InitialiserModule(e.Param as ChoixEntreeDossierParam);

        /// <summary>
        /// Appelee par le module pour declencher le clic sur le bouton Ok
        /// </summary>
        private void Module_SimuleClicOk(object sender, EventArgs e) => UICommands.Ok.Execute(null, this);

        private void CreationBoutonsSpecifiques(){
            // OK and Cancel are always present; Custom1 is added only when folder creation is
            // allowed.
            this.SpecificButtonDescriptions.Add( new DialogButtonDescription{ Button = DialogHostFlags.OK } );
            this.SpecificButtonDescriptions.Add( new DialogButtonDescription{ Button = DialogHostFlags.Cancel } );
            if (EstAutoriseCreerInitialisationDossier()) {
                // The caption comes from the resource string and the icon from the application
                // resources; the cast yields null if the resource is not an ImageSource.
                this.SpecificButtonDescriptions.Add( new DialogButtonDescription{ Button = DialogHostFlags.Custom1, Content = ApplicationResources.Instance.GetString("MenuRuban.CreerNouveauDossier"),  WindowDialogResult = true, Icon = Application.Current.Resources["IconeOuvrirDossier"] as ImageSource } );
            }
        }

        private static bool EstAutoriseCreerInitialisationDossier(){
            // Allowed only in MonoComptaGC mode. There, FAH mode defers to the auxiliary GC
            // licence, and otherwise a GC base refuses. For example, MonoComptaGC, not FAH and not
            // a GC base gives true.
            if (ApplicationHelper.ModeFonctionnement != ModeFonctionnementApplication.MonoComptaGC) {
                return false;
            }
            if (ApplicationHelper.EstModeFAH) {
                return EstLicenceGCAuxiliaire();
            }
            if (ApplicationGCHelper.EstBaseGC()){
                return false;
            }

            return true;
        }

        private static bool EstLicenceGCAuxiliaire(){
            // A failed licence query shows its formatted message as a warning, but the method
            // still returns the result's Value.
            BusinessResult<bool> licenceGCAuxiliaire = ApplicationGCHelper.EstLicenceGCAuxiliaire();
            if (!licenceGCAuxiliaire.IsSuccess){
                DialogBox.Warning(licenceGCAuxiliaire.Format(), MessageBoxButton.OK);
            }
            return licenceGCAuxiliaire.Value;
        }



        /// <summary>
        /// Affiche un formulaire de selection d un dossier dans la liste de donnees qui sera fournie.
        /// </summary>
        /// <param name="parametres">Parametres de gestion de la form, en particulier la liste de dossiers disponibles.</param>
        /// <returns>Le resultat de l'action du dossier (Premier de liste, liste vide)</returns>
        public BusinessResult<AfterDomainIsSelectedResult> LancerChoixDossier(ChoixEntreeDossierParam parametres) {
            // Starts as DisplayUI and is overwritten only by Cancel or by a successful OK
            // treatment.
            BusinessResult<AfterDomainIsSelectedResult> businessResult = new BusinessResult<AfterDomainIsSelectedResult> {Value = AfterDomainIsSelectedResult.DisplayUI};

            // Later changes to the company list and CodeDossier are made on this copy, not on the
            // caller's object.
            ChoixEntreeDossierParam parametresLocaux = parametres.DeepCopy();

            // The total-connection timer is paused while the user chooses and restarted when OK is
            // pressed.
            COMetricHelper.Stop(EnumChrono.TotalConnexion);
            
            bool afficheListeDossier = true;
            // Custom1 never ends the loop. OK ends it only when the treatment succeeds with Item1
            // false. Cancel always ends it.
            while (afficheListeDossier) {
                DialogResult resultat = this.ShowDialog(parametresLocaux);
                switch (resultat) {
                    case DialogResult.Cancel:
                        // Cancel means no folder was chosen, so the caller is told to close the
                        // application.
                        businessResult.Value = AfterDomainIsSelectedResult.KillApplication;
                        afficheListeDossier = false;
                        break;

                    // The refreshed list is shown on the next iteration. A loading failure is
                    // merged into the result, and the previous list is kept.
                    case DialogResult.Custom1:
                        if (parametres != null) {
                            BusinessResult<List<EntiteChoixEntreprise>> businessResultLignesDossier = ChargerListeEntiteChoixEntreprise();
                            businessResult.Merge(businessResultLignesDossier);
                            if (businessResultLignesDossier.IsSuccess) {
                                parametresLocaux.listeEntreprises = businessResultLignesDossier.Value;
                            }
                        }

                        break;

                    case DialogResult.OK:
                        COMetricHelper.Start(EnumChrono.TotalConnexion);
                        BusinessResult<Tuple<bool, AfterDomainIsSelectedResult>> businessResultTraiterChoixDossier = this.TraiterChoixDossier(parametresLocaux);
                        businessResult.Merge(businessResultTraiterChoixDossier);
                        if (businessResultTraiterChoixDossier.IsSuccess) {
                            // Item1 true reopens the list, for example after transfer anomalies
                            // were handled. Item2 becomes the returned action.
                            afficheListeDossier = businessResultTraiterChoixDossier.Value.Item1;
                            businessResult.Value = businessResultTraiterChoixDossier.Value.Item2;
                        }
                        break;
                }
            }
            // After a cancel, if the module requested a backup upload, a folder id is set in the
            // default context and log-off succeeds, the application is started again.
            if ((businessResult.Value == AfterDomainIsSelectedResult.KillApplication) && this.Module.RemonteeSauvegardeDemandee
                && (UIContextBase<EntreeComptaUIContext>.DefaultContext.DossierId.IsNullOrEmpty().IsFalse()) && Application.Current.LogOff()) {
                Application.Current.Started();
            }

            return businessResult;
        }

        /// <summary>
        /// Traite la connexion pour une ligne de dossier sélectionnée.
        /// </summary>
        /// <param name="parametresLocaux">Les paramètres d'exécution de la fenetre.</param>
        /// <returns>Le résultat de l'action sur la connexion.</returns>
        private BusinessResult<Tuple<bool, AfterDomainIsSelectedResult>> TraiterChoixDossier(ChoixEntreeDossierParam parametresLocaux) {
            BusinessResult<Tuple<bool, AfterDomainIsSelectedResult>> businessResult = new BusinessResult<Tuple<bool, AfterDomainIsSelectedResult>>();
            AfterDomainIsSelectedResult actionUI = AfterDomainIsSelectedResult.DisplayUI;

            // The boolean value says whether the choice dialog must be shown again.
            BusinessResult<bool> resultSuite = this.Module.TraiteDemandeUtilisateur(false);

            businessResult.Merge(resultSuite);

            bool ouvreANouveau = resultSuite.Value;

            // Copies the selected line's code into the local parameters, which are what the loop
            // passes to the next ShowDialog call.
            if ((this.Module != null)
                && (this.Module.CurrentItems != null)
                && (this.Module.CurrentItems.CurrentItem != null)
                && (parametresLocaux != null)){
                parametresLocaux.CodeDossier = this.Module.CurrentItems.CurrentItem.Code;
            }

            // A failed module treatment forces the Error action and prevents reopening.
            if (businessResult.IsSuccess.IsFalse()){
                actionUI = AfterDomainIsSelectedResult.Error;
                ouvreANouveau = false;
            } else {
                // The current filter entity is kept in the helper's static property.
                ChoixEntrepriseHelper.SauvegardeFiltre = this.Module.Filtres.UpdatingEntity;
                // The anomaly check runs only in Prestataire mode, and its flag replaces the
                // reopen flag only if every merged result succeeded.
                if (ApplicationHelper.ModeFonctionnement == ModeFonctionnementApplication.Prestataire){
                    BusinessResult<bool> resultTraitePretEC = TraiterChoixDossierPrest(ouvreANouveau);
                    businessResult.Merge(resultTraitePretEC);
                    if (businessResult.IsSuccess){
                        ouvreANouveau = resultTraitePretEC.Value;
                    }
                }
            }

            if (businessResult.IsSuccess) {
                businessResult.Value = new Tuple<bool, AfterDomainIsSelectedResult>(ouvreANouveau, actionUI);
            }

            return businessResult;
        }

        private static BusinessResult<bool> TraiterChoixDossierPrest(bool ouvreANouveau) {
            // Starts from the caller's reopen flag, which is returned unchanged when no anomaly
            // exists.
            BusinessResult<bool> resultatTraitePretEC = new BusinessResult<bool>{Value = ouvreANouveau};
            // The server and post anomaly reports come back through out parameters and are only
            // used if a correction is requested.
            BusinessResult<bool> resultatExisteAnomalies = ServiceProviderHelper<ITransfPSService>.Instance.ExisteAnomaliesTransfertPS(UIContextBase<EntreeComptaUIContext>.DefaultContext.CodeDossier,
                                                                                                                                       out RapportTransfertDossier rapportAnomaliesServeur, out RapportTransfertDossier rapportAnomaliesPoste);
            resultatTraitePretEC.Merge(resultatExisteAnomalies);
            // On failure the first violation is traced and the failed result is returned; this
            // assumes the failed result carries at least one violation.
            if (resultatTraitePretEC.IsSuccess.IsFalse()){
                Lanlavik.Diagnostics.Trace.WriteLine("Verification des anomalies transferts Postes/Serveurs : " + resultatExisteAnomalies.Violations[0].Message, TraceLevel.Error);
                return resultatTraitePretEC;
            }
            // When anomalies exist the result becomes true whether the user corrects them (OK) or
            // declines (Cancel), so the list is shown again. Errors return early with the failure.
            if (resultatExisteAnomalies.Value){
                if (DialogBox.Warning("ComptaGenerale.Echanges.TransfertsPosteServeur.Messages.AnomaliesTransfertPS", MessageBoxButton.OKCancel) == MessageBoxResult.OK){
                    // The wait indicator is stopped in the finally block, including on the early
                    // returns.
                    Wait attente = new Wait(new WaitService());
                    attente.Start();
                    try {
                        // The automatic folder-upload command is set as the restore command before
                        // opening the out-of-folder context.
                        SauvegardeHelper.CommandeRestauration = CommandMenuManager.RemonterDossierAutomatiqueCommand;
                        //On ne pas rembarquer de restauration au remonté du dossier
                        resultatTraitePretEC.Merge(ChoixEntreeDossierHelper.OuvrirContexteHorsDossier(false));
                        if (resultatTraitePretEC.IsSuccess.IsFalse()){
                            DialogBox.Error(resultatTraitePretEC.Violations[0].Message);
                            return resultatTraitePretEC;
                        }
                        // Corrects with both reports, the collaborator code from the default
                        // context and the running wait indicator.
                        BusinessResult resultCorrection = TransfPSHelper.CorrigeAnomaliesTransfertPS(rapportAnomaliesServeur, rapportAnomaliesPoste, UIContextBase<EntreeComptaUIContext>.DefaultContext.CodeCollaborateur, attente);
                        resultatTraitePretEC.Merge(resultCorrection);
                        if (resultCorrection.IsSuccess.IsFalse()){
                            DialogBox.Error(resultCorrection.Violations[0].Message);
                            return resultatTraitePretEC;
                        }
                        resultatTraitePretEC.Value = true;
                    } finally {
                        attente.Stop();
                    }
                } else {
                    resultatTraitePretEC.Value = true;
                }
            }
            return resultatTraitePretEC;
        }

	    /// <summary>
        /// Charger la liste des entreprises
        /// </summary>
        private static BusinessResult<List<EntiteChoixEntreprise>> ChargerListeEntiteChoixEntreprise() {
            // Loads the user's own company folders, including those not present locally,
            // restricted to companies kept on Tortalia.
            ChoixEntrepriseFiltre filtre = new ChoixEntrepriseFiltre { TypeDossierACharger = TypeDossierChoixEntreprise.Entreprise, VisibiliteEntreprises = ChoixEntrepriseVisible.MesDossiers, UniquementDossiersPresents = false, UniquementEntreprisesTenuesSurTortalia = true };
            // The read uses the default context's current date and collaborator id, and returns
            // the data provider's result directly.
            return new ObjectContext().InstanceFor<IChoixEntrepriseDataProvider>(ChoixEntrepriseDataProviderHelper.ChoixEntrepriseDataProviderDescription).LireListeEntiteChoixEntreprise(filtre, UIContextBase<EntreeComptaUIContext>.DefaultContext.DateJour, UIContextBase<EntreeComptaUIContext>.DefaultContext.IdCollaborateur);
        }

        #endregion Méthodes

        #region Propriétés

        /// <summary>
        /// Indique si la fenêtre doit être affichée dans un cadre normal
        /// ou d'un modèle simplifié (0.5), sans le décalage interne de 0.5 pix
        /// </summary>
        public override bool DialogHostWithBorder => false;

        #endregion Propriétés
    }
}
