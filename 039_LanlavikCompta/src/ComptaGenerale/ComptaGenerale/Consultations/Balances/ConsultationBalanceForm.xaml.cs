/*
 * Code-behind for the balance consultation window: it creates a ConsultationBalanceModule, wires
 * the module's events and the accounts grid xComptes to it, and passes user gestures (typing,
 * double-clicks, context menus, tab changes) to module commands. The public Show methods set the
 * balance type (supplier, client or revision) on the context before showing the window. The
 * revision-with-control-folder entry points open the control folder directly, or first open this
 * revision balance and wait for its first GotFocus before opening the folder. Four fields carry
 * that deferred state between the Show call and the focus handler.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Threading;
using Lanlavik.Compta.ComptaGenerale.Administrations.Revisions;
using Lanlavik.Compta.ComptaGenerale.Common.Tools;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances.ConsultationBalance;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.UIControls;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.UIRules;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Intervalles.UIControls;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Enumerations;
using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.Common.Controls;
using Lanlavik.Compta.Common.Enumerations;
using Lanlavik.Compta.Common.Transverses;
using Lanlavik.Compta.Performances;
using Lanlavik.Data;
using Lanlavik.Windows;
using Lanlavik.Windows.Controls;
using Lanlavik.Windows.Data;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances
{
    /// <summary>
    /// Logique d'interaction pour ConsultationBalanceForm.xaml
    /// </summary>
    [SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling", Justification = "UI"),
     SuppressMessage("Style", "StyleCopRegions:RegionsShouldExist", Justification = "UI"),
     SuppressMessage("Style", "StyleCopMembersMustBeDocumented:ElementsMustBeDocumented", Justification = "UI")]
    public partial class ConsultationBalanceForm : ConsultationMajeureFormBase
    {
        /// <summary>
        /// Work programme stored by ShowBalRevisionDTAvecProgTrvPerio so the deferred GotFocus
        /// handler can pass it to the control folder after this window has opened.
        /// </summary>
        private ProgTrvPerio _porgTrvPerioCourant;
        /// <summary>
        /// Work programme version kept with the period programme for the same deferred
        /// control-folder opening.
        /// </summary>
        private VersionProgTravail _versionParamProgTrv;
        /// <summary>
        /// Flag kept with the programme and version for the deferred control-folder opening.
        /// </summary>
        private bool _estProgActifSurDomaine;
        /// <summary>
        /// Set to true once the revision balance has been shown or a control folder opened from it.
        /// The shown code only ever sets it to true, so it decides whether a later call opens the
        /// folder directly or opens the balance first.
        /// </summary>
        private bool _estBalRevOuverte;

        public ConsultationBalanceForm()
        {
            InitializeComponent();

            // Must run before any use of Module, because the Module getter casts InternalModule,
            // which this call assigns.
            InitializeModule();
            Module.UIFormMetier = this;
            Module.BrancherVueModule(this);

            //Pour eviter le recycling des lignes
            xComptes.CanDeferredIndexing = false;

            Module.CommentaireCompteChanged += Module_CommentaireCompteChanged;
            Module.OnTabControlChanged += Module_OnTabControlChanged;
            xNavigationCycleClasse.InitialiserParams += xNavigationCycleClasse_InitialiserParams;
            xNavigationCycleClasse.ChangementIntervalle += xNavigationCycleClasse_ChangementIntervalle;
            xNavigationCycleClasse.VerifierBusinessResult += xNavigationCycleClasse_VerifierBusinessResult;
            Module.OnAfficherCommentairesCommandExecute += Module_OnAfficherCommentairesCommand_Execute;

            xComptes.MouseDoubleClick += xComptes_MouseDoubleClick;

            Activated += ConsultationBalanceForm_Activated;

            xFiltreBalanceControl.DataContext = Module.Filtres;
            xComptes.SelectionChanged += XComptes_SelectionChanged;
            xNavFiltreSecondaire.LinkedDataGrid = xComptes;
            Module.OnRepositionnerFocusSurAppliquerFiltre += Module_OnRepositionnerFocusSurAppliquerFiltre;
            Module.ObtenirFocusSurCelluleApresViser += Module_ObtenirFocusSurCelluleApresViser;

            xSrcCtrl.AttachedDataGrid = xComptes;

            EntreeSurFiltrePrincipal += ConsultationMajeureFormBase_EntreeSurFiltrePrincipal;

            // Help video descriptor for the window; the file name and tooltip resource key are
            // used exactly as written.
            VideoManager = new Video { NomFichier = "TODO.htm", InfoBulle = ApplicationResources.Instance.GetString("NomCompletDeMaResourceString") };

            // Typing while the grid has focus builds the incremental search criteria of xSrcCtrl
            // (see XComptes_TextInput).
            xComptes.TextInput += XComptes_TextInput;

            // Closing removes the module notification and, when this is the last form that moved
            // the chat button, moves it back.
            Closed += ConsultationBalanceForm_Closed;
            Module.ImprimerEvent += Module_ImprimerEvent;
            xComptes.ContextMenuOpening += xComptes_ContextMenuOpening;
            Module.OnSelectionnerToutesLesLignes += Module_OnSelectionnerToutesLesLignes;

            x_ToolBarButtonActionAideEnLigne_1.Url = ObtenirAideSelonLicence();
            
            // Shifts the chat button by 110 while this form is open;
            // ConsultationBalanceForm_Closed restores it to 0.
            ConsultationBtChatUIRules.DeplacerBoutonChatParReflexion(110);
        }
       
        #region Public
        /// <summary>
        /// Cette méthode permet d'ouvrir la balance fournisseur
        /// </summary>
        public void ShowBalFour()
        {
            // Wraps a fresh consultation context so the shared parameterised overload can set the
            // balance type on it.
            ContexteInformationBal contexteInfoBal = new ContexteInformationBal(new ContexteConsultationBal());

            this.ShowBalFourAvecParam(contexteInfoBal);
        }
        /// <summary>
        /// Cette méthode permet d'ouvrir la balance fournisseur
        /// </summary>
        public void ShowBalFourAvecParam(Object contexteInfo)
        {
            (contexteInfo as ContexteInformationBal).Parametre.TypeFenetreBal = TypeFenetreBal.BalanceFournisseur;

            // The balance type must be set on Parametre before Show so the module loads the
            // supplier balance. contexteInfo must be a ContexteInformationBal, otherwise the
            // as-cast gives null and the assignment throws.
            this.Show(contexteInfo);
        }

        /// <summary>
        /// Cette méthode permet d'ouvrir la balance client
        /// </summary>
        public void ShowBalClient()
        {
            ContexteInformationBal contexteInfoBal = new ContexteInformationBal(new ContexteConsultationBal());

            this.ShowBalClientAvecParam(contexteInfoBal);
        }

        /// <summary>
        /// Cette méthode permet d'ouvrir la balance client
        /// </summary>
        public void ShowBalClientAvecParam(Object contexteInfo)
        {
            (contexteInfo as ContexteInformationBal).Parametre.TypeFenetreBal = TypeFenetreBal.BalanceClient;

            // Same order as the supplier variant: the client type is set first, then the window is
            // shown with that context.
            this.Show(contexteInfo);
        }

        /// <summary>
        /// Cette méthode permet d'afficher la balance en mode révision
        /// </summary>
        public void ShowBalRevision()
        {

            ContexteInformationBal contexteInfoBal = new ContexteInformationBal(new ContexteConsultationBal());

            this.ShowBalRevisionAvecParam(contexteInfoBal);

            // Repeats the assignment already made inside ShowBalRevisionAvecParam; the flag stays
            // true either way.
            this._estBalRevOuverte = true;

        }

        /// <summary>
        /// Cette méthode permet d'ouvrir la balance en mode révision
        /// </summary>
        public void ShowBalRevisionAvecParam(Object contexteInfo)
        {
            (contexteInfo as ContexteInformationBal).Parametre.TypeFenetreBal = TypeFenetreBal.BalanceRevision;

            this.Show(contexteInfo);

            // Marks the revision balance as open, so later ShowBalRevisionDT calls open the
            // control folder directly instead of reopening this window.
            this._estBalRevOuverte = true;

        }

        /// <summary>
        /// Cette méthode permet d'afficher la balance en mode révision
        /// </summary>
        public void ShowBalRevisionDT()
        {
            // show is always true here, so the "|| !show" part of the next test never changes the
            // outcome.
            bool show = true;

            // First case: the revision balance is already open and no control-folder form exists,
            // so the folder is shown at once. When a control-folder instance already exists,
            // neither branch runs and nothing happens.
            if ((this._estBalRevOuverte && !ConsultationDossierControleFormProxy.Instance.HasInstance()) || !show)
            {
                ConsultationDossierControleFormProxy.Instance.Show();
            }
            else if(!this._estBalRevOuverte && !ConsultationDossierControleFormProxy.Instance.HasInstance())
            {
                // Second case: the balance is not open yet. The handler is attached before showing
                // it, so the control folder opens only after this window receives focus.
                this.GotFocus += ShowDTWhenBalRev_GotFocus;

                ContexteInformationBal contexteInfoBal = new ContexteInformationBal(new ContexteConsultationBal());

                this.ShowBalRevisionAvecParam(contexteInfoBal);
            }
        }

        private void ShowDTWhenBalRev_GotFocus(object sender, RoutedEventArgs e)
        {
            // Detaches itself first so the control folder is opened only once, on the first focus
            // event after the balance was shown.
            this.GotFocus -= ShowDTWhenBalRev_GotFocus;

            ConsultationDossierControleFormProxy.Instance.Show();

            this._estBalRevOuverte = true;
        }

        /// <summary>
        /// Permet d'afficher la fenêtre Consultation des Avancements de travaux postes avec le programme de travail associé
        /// </summary>
        /// <param name="progTrvPerioCourant"></param>
        public void ShowBalRevisionDTAvecProgTrvPerio(ProgTrvPerio progTrvPerioCourant, VersionProgTravail versionProgTravail, bool estProgActifSurDomaine)
        {
            // The three arguments are stored because the deferred branch opens the folder later
            // from the GotFocus handler, which has no access to them.
            this._porgTrvPerioCourant = progTrvPerioCourant;
            this._versionParamProgTrv = versionProgTravail;
            this._estProgActifSurDomaine = estProgActifSurDomaine;

            bool show = true;

            // Same decision as ShowBalRevisionDT. Here the folder is opened with the given
            // programme, version and active-domain flag.
            if ((this._estBalRevOuverte && !ConsultationDossierControleFormProxy.Instance.HasInstance()) || !show)
            {
                ConsultationDossierControleFormProxy.Instance.ShowDTAvecProgTrvPerio(progTrvPerioCourant, versionProgTravail, estProgActifSurDomaine);
            }
            else if (!this._estBalRevOuverte && !ConsultationDossierControleFormProxy.Instance.HasInstance())
            {
                this.GotFocus += ShowDTWithProgTrvPerioWhenBalRev_GotFocus;

                ContexteInformationBal contexteInfoBal = new ContexteInformationBal(new ContexteConsultationBal());

                this.ShowBalRevisionAvecParam(contexteInfoBal);
            }
        }

        private void ShowDTWithProgTrvPerioWhenBalRev_GotFocus(object sender, RoutedEventArgs e)
        {
            // One-shot handler: it unsubscribes before doing its work, so later focus changes do
            // not reopen the control folder.
            this.GotFocus -= ShowDTWithProgTrvPerioWhenBalRev_GotFocus;

            // Opens the control folder with the stored programme values, timed by
            // PerformanceHelper when the revision measurement setting asks for it.
            PerformanceHelper.LancerActionEtMesurerSiNecessaire(() => { ConsultationDossierControleFormProxy.Instance.ShowDTAvecProgTrvPerio(this._porgTrvPerioCourant, this._versionParamProgTrv, this._estProgActifSurDomaine); },
                                                                "Ouverture dossier contrôle après que Balance ait le focus",
                                                                Performance.Default.Modules.MesurerRevision.Value);

            this._estBalRevOuverte = true;
        }

        #endregion

        #region Private
        private void InitializeModule()
        {
            this.InternalModule = UIModuleFactory.CreateModule<ConsultationBalanceModule>();
        }

        private void Module_OnSelectionnerToutesLesLignes(object sender, EventArgs e)
        {
            this.xComptes.SelectAll();
        }

        /// <summary>
        /// Retourne le Module encapsulé par la vue.
        /// </summary>
        public ConsultationBalanceModule Module
        {
            // Throws InvalidCastException if InternalModule was replaced by anything other than a
            // ConsultationBalanceModule.
            get { return (ConsultationBalanceModule)this.InternalModule; }
            set { this.InternalModule = value; }
        }
        
        private void xComptes_ContextMenuOpening(object sender, ContextMenuEventArgs e)
        {
            object viewItemDataGrid = null;

            // A right-click can land on a FrameworkElement or on a FrameworkContentElement (such
            // as text inside a cell), so both are tried to reach the row's DataContext.
            FrameworkElement element = e.OriginalSource as FrameworkElement;

            if (element == null)
            {
                FrameworkContentElement contentElement = e.OriginalSource as FrameworkContentElement;

                if (contentElement != null)
                {
                    viewItemDataGrid = contentElement.DataContext;
                }
            }
            else
            {
                viewItemDataGrid = element.DataContext;
            }

            if (viewItemDataGrid != null)
            {
                EntityViewBase<CompteConsultationBalanceUI> itemDataGrid = viewItemDataGrid as EntityViewBase<CompteConsultationBalanceUI>;

                // Moves the current row to the right-clicked row only while exactly one row is
                // selected, so context-menu commands act on the row under the mouse. With a
                // multi-selection, the selection is kept as it is.
                if (this.Module.CurrentItem != null && itemDataGrid != null && this.Module.CurrentItem.Comptes.SelectedItems.Count == 1 && 
                    this.Module.CurrentItem.Comptes.CurrentItem != itemDataGrid)
                {
                    this.Module.CurrentItem.Comptes.MoveCurrentTo(itemDataGrid as CompteConsultationBalanceUIView);
                }
            }
        }

        private void Module_ImprimerEvent(object sender, ImprimerGridEventArgs e)
        {
            // Hands the accounts grid to the print request so the module prints the grid as
            // displayed.
            e.DataGrid = xComptes;
        }

        private void XComptes_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Clears the search criteria when the newly selected account no longer matches it. For
            // example, criteria "41" with a selected code "512000" fails the ordinal StartsWith
            // test, so the criteria is reset to empty.
            if (xComptes.SelectedValue != null && xSrcCtrl.Criteria != null && xSrcCtrl.Criteria.Length > 0
                && !((CompteConsultationBalanceUIView)xComptes.SelectedValue).CompteCode.StartsWith(this.xSrcCtrl.Criteria, StringComparison.Ordinal))
            {
                xSrcCtrl.Criteria = string.Empty;
            }
        }

        [SuppressMessage("Microsoft.Globalization", "CA1303:Do not pass literals as localized parameters", MessageId = "Lanlavik.Compta.Common.Properties.Diagnostics.ErrorHandlerModuleIntervMessage.get", Justification = "Globalization")]
        private void XComptes_TextInput(object sender, TextCompositionEventArgs e)
        {
            string backSpaceKey = "\b";

            // Accepts input whose first character is an ASCII letter, a digit or a backspace. The
            // regex is built on each keystroke with the shared default match timeout.
            Regex reControl = new Regex("^(([a-z])|([A-Z])|([0-9])|[" + backSpaceKey + "])", RegexOptions.None, Lanlavik.Constants.RegexDefaultMatchTimeout);

            if (reControl.IsMatch(e.Text))
            {
                // Backspace removes the last character: "401" becomes "40". A backspace on empty
                // or null criteria fails this test and also the next one, so it changes nothing.
                if (string.Equals(e.Text, backSpaceKey) && xSrcCtrl.Criteria != null && xSrcCtrl.Criteria.Length > 0)
                {
                    xSrcCtrl.Criteria = xSrcCtrl.Criteria.Remove(xSrcCtrl.Criteria.Length - 1);
                }
                else
                {
                    if (!string.Equals(e.Text, backSpaceKey))
                    {
                        // Any other accepted text is appended whole: "40" followed by "1" gives
                        // "401". The grid's SelectionChanged handler may later clear it.
                        xSrcCtrl.Criteria += e.Text;
                    }
                }
            }
        }

        private void ConsultationBalanceForm_Closed(object sender, EventArgs e)
        {
            Module.NotificationManager.RetirerNotification();

            // The chat button goes back to offset 0 only when at most one open form still holds it
            // moved, so closing this window does not undo the shift another open consultation
            // still needs.
            if (ConsultationBtChatUIRules.ObtenirNbDeplacementBtChatFormOuverte() <= 1)
            {
                ConsultationBtChatUIRules.DeplacerBoutonChatParReflexion(0);
            }
        }

        private void Module_OnRepositionnerFocusSurAppliquerFiltre(object sender, EventArgs e)
        {
            // Gives focus to the Apply button of whichever filter tab (General, Details or
            // Variations) is selected. If none of the three is selected, focus is left unchanged.
            if (xFiltreBalanceControl.xTIGeneral.IsSelected)
            {
                xFiltreBalanceControl.xBtnAppliquer1.Focus();
            }
            else if (xFiltreBalanceControl.xTIDetails.IsSelected)
            {
                xFiltreBalanceControl.xBtnAppliquer2.Focus();
            }
            else if (xFiltreBalanceControl.xTIVariations.IsSelected)
            {
                xFiltreBalanceControl.xBtnAppliquer3.Focus();
            }
        }

        private void xNavigationCycleClasse_VerifierBusinessResult(object sender, VerifierBusinessResultEventArgs e)
        {
            // Forwards the navigation control's business result to the module for checking and
            // display.
            this.Module.CheckBusinessResult(e.businessResult);
        }

        private void xNavigationCycleClasse_ChangementIntervalle(object sender, EventArgs e)
        {
            // Reloads only when the navigation control allows a change from the previous interval.
            // A null previous interval is passed as 0.
            if (xNavigationCycleClasse.AutoriserChargementDonnees(Module.IntervallePrecedent ?? 0, e))
            {
                // A selected key that is not a short (including null) is stored as interval code
                // 0.
                this.Module.Filtres.CodeIntervCyclesOuClassesBalance = (xNavigationCycleClasse.xNavigationGenerique.xNavigationLookup.SelectedKey as short?) ?? 0;

                this.Module.ActualiserCommand.Execute(null);

                // Focus goes back to the interval lookup after the refresh so the user can keep
                // stepping through intervals.
                xNavigationCycleClasse.xNavigationGenerique.xNavigationLookup.Focus();
            }
        }

        private void xNavigationCycleClasse_InitialiserParams(object sender, InitialiserParamIntervEventArgs e)
        {
            // A null argument is ignored, so the lookup filter keeps its current parameters.
            if (e != null)
            {
                // Initialisation lookup intervalle
                this.Module.InitialiserFiltreLookupInterv(e.IntervLookupParams);
            }
        }

        private void ConsultationBalanceForm_Activated(object sender, EventArgs e)
        {
            // Received messages are processed through the dispatcher at Input priority, after this
            // handler returns. The grid focus below is therefore set before they are handled.
            this.Dispatcher.BeginInvoke((Action)(() =>
            {
                Module.TraiterMessagesRecus();
            }), DispatcherPriority.Input);

            UIFocusManager.SetFocus(this.xComptes);
        }

        private void ConsultationMajeureFormBase_EntreeSurFiltrePrincipal(object sender, EventArgs e)
        {
            // Entering on the main filter runs the same refresh command as the toolbar.
            this.Module.ActualiserCommand.Execute(null);
        }

        private void Module_OnAfficherCommentairesCommand_Execute(object sender, EventArgs e)
        {
            AfficherCommentaires();
        }

        private void AfficherCommentaires()
        {
            // The filters must be in edit mode before their display flag is changed; BeginEdit is
            // called only if editing has not started yet.
            if (this.Module.Filtres.IsEditing == false)
            {
                this.Module.Filtres.BeginEdit();
            }

            // Sets the flag to show comments when the comment information area is not currently
            // visible.
            this.Module.Filtres.EstAffichageCommentaires = this.InformationCommentaireVisibility != Visibility.Visible;
        }

        private void Module_OnTabControlChanged(object sender, OngletChangedEventArgs e)
        {
            // EnumIndex is cast to the balance-function enum. Each known tab reconfigures the
            // shared grid for that function, and any other value is ignored.
            switch ((ModuleBalanceFonctions)e.EnumIndex)
            {
                case ModuleBalanceFonctions.Montants:
                    {
                        this.Module.InitialiserOngletMontants(this.xComptes);

                        break;
                    }
                case ModuleBalanceFonctions.Variations:
                    {
                        this.Module.InitialiserOngletVariations(this.xComptes);

                        break;
                    }
                case ModuleBalanceFonctions.Quantites:
                    {
                        this.Module.InitialiserOngletQuantites(this.xComptes);

                        break;
                    }
                case ModuleBalanceFonctions.Gestion:
                    {
                        this.Module.InitialiserOngletGestion(this.xComptes);

                        break;
                    }
            }
        }

        void Module_ObtenirFocusSurCelluleApresViser(object sender, EventArgs e)
        {
            // Picks the grid column for the visa type the module is placing, so focus returns to
            // that cell after the visa. Visa1 maps to the collaborator visa column, and both Visa2
            // and VisaSuperviseur map to the supervisor column.
            ExtendedDataGridImageColumn actualColumn = new ExtendedDataGridImageColumn();

            switch (this.Module.TypeVisaAPoser)
            {
                case (TypeVisa.VisaSuperviseur):
                    actualColumn = this.xColonneVisaSuperviseur;
                    break;

                case (TypeVisa.VisaClient):
                    actualColumn = this.xColonneVisaClient;
                    break;

                case (TypeVisa.Visa1):
                    actualColumn = this.xColonneVisaColla;
                    break;

                case (TypeVisa.Visa2):
                    actualColumn = this.xColonneVisaSuperviseur;
                    break;
            }

            // Sets focus on that cell of the grid row, then on the grid itself so keyboard
            // navigation continues from there.
            UIFocusManager.SetFocusOnCell(this.xComptes, sender, actualColumn);
            this.xComptes.Focus();
        }

        //Double click sur une ligne ouvre la GL
        private void xComptes_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            // Subtotal rows take no visa, supervision or general-ledger action; false when no
            // current item exists.
            bool isSousTotal = this.Module.CurrentItem != null && this.Module.CurrentItem.Comptes.CurrentItem != null && this.Module.CurrentItem.Comptes.CurrentItem.EstLigneSousTotal == true;

            var currentXComptes = sender as ExtendedDataGrid;    

                // Image columns run the action tied to their column: comments, the associated
                // document, client or collaborator visa, or supervision.
                if (currentXComptes.CurrentCell.Column is ExtendedDataGridImageColumn)
                {
                    if (currentXComptes.CurrentColumn == this.xColonneCommentaires)
                    {
                        AfficherCommentaires();
                    }
                    else if (currentXComptes.CurrentColumn != null && this.xComptes.CurrentColumn == this.xColonneDocumentAssocie)
                    {
                        if (this.Module.VisualiserDocumentCommand.CanExecute(this))
                        {
                            this.Module.VisualiserDocumentCommand.Execute(this);
                        }
                    }
                    else if (currentXComptes.CurrentColumn == this.xColonneVisaClient || currentXComptes.CurrentColumn == this.xColonneVisaColla)
                    {
                        // Visa and supervision commands run only on a non-subtotal row that the
                        // command accepts, and only while exactly one row is selected.
                        if (!isSousTotal && this.Module.ViserDeviserCptCommand.CanExecute(this))
                        {
                            if (this.xComptes.SelectedItems.Count == 1)
                            {
                                this.Module.ViserDeviserCptCommand.Execute(this);
                            }
                        }
                    }
                    else if (currentXComptes.CurrentColumn != null && currentXComptes.CurrentColumn == this.xColonneVisaSuperviseur)
                    {
                        if (!isSousTotal && this.Module.SuperviserCptCommand.CanExecute(this))
                        {
                            if (this.xComptes.SelectedItems.Count == 1)
                            {
                                this.Module.SuperviserCptCommand.Execute(this);
                            }
                        }
                    }
                }
                    else if (currentXComptes.CurrentColumn != this.xColonneCommentaire 
                    && currentXComptes.CurrentColumn != this.xColonneCollaVisaClient 
                    && currentXComptes.CurrentColumn != this.xColonneCollaVisaColla 
                    && currentXComptes.CurrentColumn != this.xColonneCollaVisaSuperviseur
                    && !isSousTotal)
                    {
                        // Every other column, except the comment and collaborator-visa columns,
                        // opens the general ledger for the account on a double-click. Subtotal
                        // rows are excluded, and the opening is timed when GL measurement is
                        // enabled.
                        PerformanceHelper.LancerActionEtMesurerSiNecessaire(() => 
                                                                                  { 
                                                                                      Module.OuvrirGLCommand.Execute(sender); 
                                                                                  }, 
                                                                            "Ouverture GL sur un compte depuis la balance", 
                                                                            Performance.Default.Modules.MesurerGL.Value);
                    }
        }

        //transfert de la valeur pour les boutons du menu
        private void Module_CommentaireCompteChanged(object sender, Windows.Data.PropertyDescription.CurrentItemChangeEventArgs<CompteConsultationBalanceUIView> e)
        {
            // Copies the module's multi-selection state to the new current account's comments, so
            // the menu buttons act on one or several accounts.
            if (e.NewCurrentItem != null)
            {
                e.NewCurrentItem.CommentairesCompte.EstMultiSelection = this.Module.EstMultiSelection;
            }
        }

        /// <summary>
        /// Runs after the grid settings dialog is applied. The order matters: the current tab's
        /// format state is saved first, then the amounts format state is sorted when another tab is
        /// active, then columns are refreshed.
        /// </summary>
        private void Comptes_SettingsFormAfterApply(object sender, SettingsFormAfterApplyEventArgs e)
        {
            // Permet d'anticiper le changement du FonctionnementModuleBalance en ayant les valeurs des boutons (BoutonMontants, BoutonVariation, BoutonQuantite, BoutonGestion)
            this.Module.SauvegarderFormatStateOngletCourant(this.Module.OngletSelectionneIndex);

            if (this.Module.OngletSelectionneIndex != 0 && this.Module.FormatStateOngletMontants != null)
            {
                // Trier format state montants qui a été forcé au niveau du serveur
                this.Module.TrierFormatState(this.Module.FormatStateOngletMontants);
            }

            // Met à jour les visibilités des colonnes de la vue (formatState, isStored)
            if (this.Module.AppliquerVisibiliteColonnes())
            {
                // Runs only when the column visibilities were updated. It pushes the current
                // format state to the window and refreshes it without reloading the format.
                UIFormatStateManager.SetFormatStateContext(this, this.Module.FormatStateCourant());
                FormatStateManager.RefreshFormatState(FormatStateRefreshLevel.RefreshWithOutReLoadFormat);
            }
        }
        
        /// <summary>
        /// Chooses the online-help resource key by operating mode: "Consultation_Url" in
        /// Prestataire mode, "Consultation_Url_Indiv" otherwise. AideEnLigneRules builds the
        /// versioned address from that key.
        /// </summary>
        private static string ObtenirAideSelonLicence()
        {
            string url = "";
           
            if (ApplicationHelper.ModeFonctionnement == ModeFonctionnementApplication.Prestataire)
            {
                url = AideEnLigneRules.ConstruireAdresseVersionnee("Consultation_Url");
            }
            else
            {
                url = AideEnLigneRules.ConstruireAdresseVersionnee("Consultation_Url_Indiv");
            }
            return url;
        }
        #endregion

    }
}
