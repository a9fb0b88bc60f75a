/*
 * Code-behind for a WPF window that shows loans across four tabs: capital summary, loan list,
 * repayments and closing operations. State and commands live in a ConsultationEmpruntModule. The
 * constructor allocates preference functions, creates the module and wires the grid and module
 * events. It then binds the grid of the module's current tab. The functions are released when the
 * window closes, or at once if construction fails. A tab change is first vetted in
 * SelectionChanging (filter errors, pending repayment edits, saving), which then releases the tab
 * through the module. When the module raises EventChangementOngletTabControl, only the current
 * tab's grid is rebound. Double-clicks dispatch the module's static commands according to the
 * clicked column.
 */
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Lanlavik.ComponentModel;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.Common.Transverses;
using Lanlavik.Compta.ComptaGenerale.Common;
using Lanlavik.Compta.ComptaGenerale.Emprunt.Preference;
using Lanlavik.Data;
using Lanlavik.Progiciel.Windows;
using Lanlavik.Windows;
using Lanlavik.Windows.Controls;
using Lanlavik.Windows.Data;
using static Lanlavik.Windows.DialogBox;
using cons = Lanlavik.Compta.ComptaGenerale.Emprunt.ConsultationEmprunt;

namespace Lanlavik.Compta.ComptaGenerale.Emprunt
{
    [UIFormProxyOpenerCategory(UIFormProxyOpenerCategory.Ignored, "Genere une erreur sur le deuxième proxy aprés ConsultationEmpruntFormProxy")]
    public partial class ConsultationEmpruntForm : UIForm
    {
        /// <summary>
        /// Must run before InitialiserEvenements, which subscribes to events on the Module instance
        /// created here.
        /// </summary>
        private void InitializeModule() { Module = new ConsultationEmpruntModule(); }

        public ConsultationEmpruntModule Module
        {
            // Typed view over the base InternalModule; a module of another type stored there makes
            // this cast throw.
            get { return (ConsultationEmpruntModule)InternalModule; }
            set { InternalModule = value; }
        }

        public ConsultationEmpruntForm()
        {
            this.InitializeComponent();
            // Paired with DesallouerFonctions in the Closed handler; the catch below releases them
            // too and rethrows with the original stack, so a failed construction does not leave
            // them allocated.
            ManagerPreferenceEmprunt.AllouerFonctions();
            try
            {
                InitializeModule();
                InitialiserEvenements();
                // Invoked directly with null arguments (the handler ignores both) so the grid for
                // the module's initial tab is bound before the window is shown.
                Module_EventChangementOngletTabControl(null, null);
                this.Loaded += ConsultationEmpruntForm_Loaded;
            }
            catch (System.Exception)
            {
                ManagerPreferenceEmprunt.DesallouerFonctions();
                throw;
            }
        }

        private void ConsultationEmpruntForm_Loaded(object sender, RoutedEventArgs e)
        {
            // Set in Loaded rather than in the constructor, once the display control's template is
            // available.
            xDcConsultationEmprunt.DisplayControlTemplate.MinHeaderSize = 25;
        }


        private void InitialiserEvenements()
        {
            // Each time the filter panel collapses it is re-expanded if the global filters are in
            // error, so an invalid filter cannot be hidden; otherwise it stays collapsed.
            xDcConsultationEmprunt.FilterCollapsed += (sender, e) => ((DisplayDataControl)sender).IsFilterExpanded = this.Module.FiltresGlobaux.EstEnErreur;
            Module.EventRedonneFocusTabControl += new EventHandler(Module_EventRedonneFocusTabControl);
            Module.EventChangementOngletTabControl += new EventHandler(Module_EventChangementOngletTabControl);
            xEtcOngletsConsultation.SelectionChanging += new SelectionChangingEventHandler(xEtcOngletsConsultation_SelectionChanging);
            xGrilleOngletSyntheseCapitalEmprunts.MouseDoubleClick += xGrilleOngletSyntheseCapitalEmprunts_MouseDoubleClick;
            xGrilleOngletListeEmpruntsEmprunts.MouseDoubleClick += xGrilleOngletListeEmpruntsEmprunts_MouseDoubleClick;
            xGrilleOngletRemboursementsEmprunts.MouseDoubleClick += xGrilleOngletRemboursementsEmprunts_MouseDoubleClick;
            xGrilleOngletOperationsClotureCharges.MouseDoubleClick += xGrilleOngletOperationsClotureCharges_MouseDoubleClick;
            this.xGrilleOngletRemboursementsEmprunts.ContextMenuOpening += xGrilleOngletRemboursementsEmprunts_ContextMenuOpening;
            Closed += ConsultationEmpruntForm_Closed;
            Closing += ConsultationEmpruntForm_Closing;
            Module.OnNeedPassageModifOngletListeDesEmprunts += new EventHandler(Module_OnNeedPassageModifOngletListeDesEmprunts);
            Module.OnNeedPassageModifOngletOperationsCloture += new EventHandler(Module_OnNeedPassageModifOngletOperationsCloture);
            // Both the repayments and closing grids share one handler that substitutes the
            // module's own grouping for two account properties.
            xGrilleOngletRemboursementsEmprunts.SettingsFormGeneratingGroupDescription += DataGrid_SettingsFormGeneratingGroupDescription;
            xGrilleOngletOperationsClotureCharges.SettingsFormGeneratingGroupDescription += DataGrid_SettingsFormGeneratingGroupDescription;
        }

        private void DataGrid_SettingsFormGeneratingGroupDescription(object sender, SettingFormGeneratingGroupDescriptionEventArgs e)
        {
            // RadicalCompte and CompteChge groupings are swapped for the module's prebuilt
            // descriptions; any other property keeps the description the settings form generated.
            if (e.PropertyGroupDescription.PropertyName.Equals("RadicalCompte"))
            {
                e.PropertyGroupDescription = Module.GroupDescriptionRadicalCompte;
            }
            else if (e.PropertyGroupDescription.PropertyName.Equals("CompteChge"))
            {
                e.PropertyGroupDescription = Module.GroupDescriptionCompteCharge;
            }
        }


        private void Module_EventChangementOngletTabControl(object sender, EventArgs e)
        {

            // Each case detaches the other three grids and binds only the current one, so the
            // Emprunts collection shared by three grids feeds a single grid at a time.
            switch (Module.OngletCourant_EnumIndex)
            {
                case cons.EnumConsultationEmpruntsOngletCourant.OngletSyntheseCapital:
                    this.xGrilleOngletRemboursementsEmprunts.ItemsSource = null;
                    this.xGrilleOngletListeEmpruntsEmprunts.ItemsSource = null;
                    this.xGrilleOngletOperationsClotureCharges.ItemsSource = null;
                    // Filtering is switched off while the grid is attached and switched back on
                    // afterwards; the loan-list case below does not switch it back on.
                    this.Module.Emprunts.Filtered = false;
                    this.xGrilleOngletSyntheseCapitalEmprunts.ItemsSource = this.Module.Emprunts;
                    this.Module.Emprunts.Filtered = true;
                    this.Module.InitialisationTriOngletSyntheseCapital();
                    // Help URL is picked by licence mode between the two URL keys, with a per-tab
                    // bookmark; this tab passes an empty bookmark.
                    xToolBarButtonActionAideEnLigne.Url = AideEnLigneRules.ObtenirAideSelonLicence(ApplicationHelper.ModeFonctionnement, "Emprunt_Url", "Emprunt_Url_Indiv", string.Empty);
                    break;
                case cons.EnumConsultationEmpruntsOngletCourant.OngletListeDesEmprunts:
                    this.xGrilleOngletRemboursementsEmprunts.ItemsSource = null;
                    this.xGrilleOngletSyntheseCapitalEmprunts.ItemsSource = null;
                    this.xGrilleOngletOperationsClotureCharges.ItemsSource = null;
                    this.Module.Emprunts.Filtered = false;
                    this.xGrilleOngletListeEmpruntsEmprunts.ItemsSource = this.Module.Emprunts;
                    this.Module.ChargeFormatStatesDefaultGrilleEmpruntOngletListeEmprunts(this.xGrilleOngletListeEmpruntsEmprunts);
                    xToolBarButtonActionAideEnLigne.Url = AideEnLigneRules.ObtenirAideSelonLicence(ApplicationHelper.ModeFonctionnement, "Emprunt_Url", "Emprunt_Url_Indiv", "Emprunt_Signet_Liste");
                    break;
                case cons.EnumConsultationEmpruntsOngletCourant.OngletRemboursements:
                    this.xGrilleOngletSyntheseCapitalEmprunts.ItemsSource = null;
                    this.xGrilleOngletListeEmpruntsEmprunts.ItemsSource = null;
                    this.xGrilleOngletOperationsClotureCharges.ItemsSource = null;
                    this.Module.Emprunts.Filtered = false;
                    this.xGrilleOngletRemboursementsEmprunts.ItemsSource = this.Module.Emprunts;
                    this.Module.Emprunts.Filtered = true;
                    // The view is moved to its first item only when the filtered view has items;
                    // with zero matches the current position is left untouched.
                    if (this.Module.Emprunts.FilteredCount > 0)
                        this.Module.Emprunts.MoveCurrentToFirst();
                    this.Module.ChargeFormatStatesDefaultGrilleEmpruntsOngletRemboursements(this.xGrilleOngletRemboursementsEmprunts);
                    xToolBarButtonActionAideEnLigne.Url = AideEnLigneRules.ObtenirAideSelonLicence(ApplicationHelper.ModeFonctionnement, "Emprunt_Url", "Emprunt_Url_Indiv", "Emprunt_Signet_Remboursement");
                    break;

                case cons.EnumConsultationEmpruntsOngletCourant.OngletOperationsCloture:
                    this.xGrilleOngletSyntheseCapitalEmprunts.ItemsSource = null;
                    this.xGrilleOngletListeEmpruntsEmprunts.ItemsSource = null;
                    this.xGrilleOngletRemboursementsEmprunts.ItemsSource = null;
                    // When Charges is null the closing grid is not rebound; it keeps the null
                    // source the other cases gave it, but formats are still loaded.
                    if (Module.Charges != null)
                    {
                        this.Module.Charges.Filtered = false;
                        this.xGrilleOngletOperationsClotureCharges.ItemsSource = this.Module.Charges;
                        this.Module.Charges.Filtered = true;
                    }
                    this.Module.ChargeFormatStatesDefaultGrilleChargesOngletCloture(this.xGrilleOngletOperationsClotureCharges);
                    xToolBarButtonActionAideEnLigne.Url = AideEnLigneRules.ObtenirAideSelonLicence(ApplicationHelper.ModeFonctionnement, "Emprunt_Url", "Emprunt_Url_Indiv", "Emprunt_Signet_Cloture");
                    break;

            }

        }
        private void Module_EventRedonneFocusTabControl(object sender, EventArgs e)
        {
            // Called when the module asks for keyboard focus to return to the tab strip.
            UIFocusManager.SetFocus(this.xEtcOngletsConsultation);
        }

        private void Module_OnNeedPassageModifOngletListeDesEmprunts(object sender, System.EventArgs e)
        {
            // Columns[0] assumes the grid has at least one column; focus goes to the first
            // editable cell found from it.
            this.xGrilleOngletListeEmpruntsEmprunts.SetFocusOnFirstCellEditableFromColumn(this.xGrilleOngletListeEmpruntsEmprunts.Columns[0]);
        }

        private void Module_OnNeedPassageModifOngletOperationsCloture(object sender, System.EventArgs e)
        {
            this.xGrilleOngletOperationsClotureCharges.SetFocusOnFirstCellEditableFromColumn(this.xGrilleOngletOperationsClotureCharges.Columns[0]);
        }

        private void ConsultationEmpruntForm_Closed(object sender, EventArgs e)
        {
            // Releases the functions allocated in the constructor before the module's own close
            // handling.
            ManagerPreferenceEmprunt.DesallouerFonctions();
            Module.AfterClose();
        }

        private void ConsultationEmpruntForm_Closing(object sender, CancelEventArgs e)
        {
            // Only when the module has an entity context is the modification window asked whether
            // it may close; ORing keeps a cancel already set by another handler.
            if (this.Module.EntityContext != null)
            {
                e.Cancel = e.Cancel || !ModificationEmpruntFormProxy.Instance.FermerFenetre();
            }
        }

        private void xGrilleOngletRemboursementsEmprunts_ContextMenuOpening(object sender, ContextMenuEventArgs e)
        {
            // The waiting-account selection state is active only while the context menu opens on
            // the waiting-account balance column. IsActive checks avoid including or excluding it
            // twice.
            if (xGrilleOngletRemboursementsEmprunts.CurrentColumn == xColumnGrilleEmpruntsOngletRemboursementsSoldeCompteAttente)
            {
                if (!Module.States.IsActive(Module.StateSelectionCompteAttente))
                    Module.States.Include(Module.StateSelectionCompteAttente);
            }
            else if (Module.States.IsActive(Module.StateSelectionCompteAttente))
                Module.States.Exclude(Module.StateSelectionCompteAttente);
        }

        private void xEtcOngletsConsultation_SelectionChanging(object sender, SelectionChangingEventArgs e)
        {
            // Tab change is refused outright while the global filters are in error.
            if (this.Module.FiltresGlobaux.EstEnErreur)
            {
                e.Cancel = true;
            }
            else
            {
                if (this.Module.OngletCourant_EnumIndex == cons.EnumConsultationEmpruntsOngletCourant.OngletRemboursements)
                {
                    // On the repayments tab a pending edit either blocks the change (Blocage) or
                    // is discarded by CancelEdit; no save is attempted.
                    if (this.Module.IsEditing)
                    {
                        if (this.Module.ControleEtatModificationOngletRemboursement() == cons.EnumConsultationEmpruntsTypeValidationRemboursement.Blocage)
                        {
                            e.Cancel = true;
                        }
                        else
                        {
                            this.Module.CancelEdit();
                        }
                    }
                }
                else
                    e.Cancel = !BindingHelper.UpdateSourceFromFocusedElement() || !this.Module.Manager.SaveExecutedDefault(this.Module);
            }
            // For the tab in e.CurrentTabItem, the module's matching Decablage method runs and
            // IndexOngletSauvegarde records its position 0 to 3. The list and closing tabs also
            // reset their entry mode to Update.
            if (!e.Cancel)
            {
                if (e.CurrentTabItem == xEtiOngletsConsultationSyntheseCapital)
                {
                    this.Module.DecablageOngletSyntheseCapital();
                    this.Module.IndexOngletSauvegarde = 0;
                }
                else if (e.CurrentTabItem == xEtiOngletsConsultationListeDesEmprunts)
                {
                    Module.ModeSaisiOngletListeDesEmprunts = Rights.RightType.Update;
                    this.Module.DecablageOngletListeEmprunts();
                    this.Module.IndexOngletSauvegarde = 1;
                }
                else if (e.CurrentTabItem == xEtiOngletsConsultationRemboursements)
                {
                    this.Module.DecablageOngletRemboursements();
                    this.Module.IndexOngletSauvegarde = 2;
                }

                else if (e.CurrentTabItem == xEtiOngletsConsultationOperationsCloture)
                {
                    Module.ModeSaisiOngletOperationsCloture = Rights.RightType.Update;
                    this.Module.DecablageOngletCloture();
                    this.Module.IndexOngletSauvegarde = 3;
                }

            }
        }
        private void xGrilleOngletSyntheseCapitalEmprunts_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {

            // Dispatch by column: the attachment image column opens the document and any other
            // image column opens loan modification. The cumulative-accounting column opens the
            // general ledger and every other column opens loan modification.
            if ((sender as ExtendedDataGrid).CurrentCell.Column is ExtendedDataGridImageColumn)
            {
                if (this.xGrilleOngletSyntheseCapitalEmprunts.CurrentColumn == this.xColumnGrilleEmpruntsOngletSyntheseCapitalPieceJointe)
                {
                    ConsultationEmpruntModule.VisualiserDocumentCommand.ExecuteIfCan();
                }
                else
                {
                    ConsultationEmpruntModule.LancerEmpruntModificationCommand.ExecuteIfCan();
                }
            }
            else if (this.xGrilleOngletSyntheseCapitalEmprunts.CurrentColumn == this.xColumnGrilleEmpruntsOngletSyntheseCapitalCumulComptabilite)
            {
                ConsultationEmpruntModule.LancerGrandLivreEmpruntCourantSituationCommand.ExecuteIfCan();
            }
            else
            {
                ConsultationEmpruntModule.LancerEmpruntModificationCommand.ExecuteIfCan();
            }
        }

        private void xGrilleOngletListeEmpruntsEmprunts_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            // Same dispatch as the summary grid, without a general-ledger column.
            if ((sender as ExtendedDataGrid).CurrentCell.Column is ExtendedDataGridImageColumn)
            {
                if (this.xGrilleOngletListeEmpruntsEmprunts.CurrentColumn == this.xColumnGrilleEmpruntsOngletListeEmpruntsPieceJointe)
                {
                    ConsultationEmpruntModule.VisualiserDocumentCommand.ExecuteIfCan();
                }
                else
                {
                    ConsultationEmpruntModule.LancerEmpruntModificationCommand.ExecuteIfCan();
                }
            }
            else
            {
                ConsultationEmpruntModule.LancerEmpruntModificationCommand.ExecuteIfCan();
            }
        }

        private void xGrilleOngletRemboursementsEmprunts_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            var dataGrid = sender as ExtendedDataGrid;
            // Repayments dispatch adds two cases. The all-instalments-repaid checkbox column runs
            // loan validation and other checkbox columns open modification. The waiting-account
            // balance column opens the general ledger under a temporary state.
            if (dataGrid.CurrentCell.Column is ExtendedDataGridImageColumn)
            {
                if (this.xGrilleOngletRemboursementsEmprunts.CurrentColumn == this.xColumnGrilleEmpruntsOngletRemboursementsPieceJointe)
                {
                    ConsultationEmpruntModule.VisualiserDocumentCommand.ExecuteIfCan();
                }
                else
                {
                    ConsultationEmpruntModule.LancerEmpruntModificationCommand.ExecuteIfCan();
                }
            }
            else if (dataGrid.CurrentCell.Column is ExtendedDataGridCheckBoxColumn)
            {
                if (this.xGrilleOngletRemboursementsEmprunts.CurrentColumn == this.xColumnGrilleEmpruntsOngletRemboursementsEchToutesRemboursees)
                {
                    ConsultationEmpruntModule.ValiderEmpruntCommand.ExecuteIfCan();
                }
                else
                {
                    ConsultationEmpruntModule.LancerEmpruntModificationCommand.ExecuteIfCan();
                }
            }
            else if (this.xGrilleOngletRemboursementsEmprunts.CurrentColumn == this.xColumnGrilleEmpruntsOngletRemboursementsCumulComptabilite)
            {
                ConsultationEmpruntModule.LancerGrandLivreEmpruntCourantSituationCommand.ExecuteIfCan();
            }
            else if (this.xGrilleOngletRemboursementsEmprunts.CurrentColumn == this.xColumnGrilleEmpruntsOngletRemboursementsSoldeCompteAttente)
            {
                // The state marks the ledger command as targeting the waiting account. The finally
                // block removes it even if the command throws, so it never outlives this
                // double-click.
                this.Module.States.Include(this.Module.StateSelectionCompteAttente);
                try
                {
                    ConsultationEmpruntModule.LancerGrandLivreEmpruntCourantSituationCommand.ExecuteIfCan();
                }
                finally
                {
                    this.Module.States.Exclude(this.Module.StateSelectionCompteAttente);
                }

            }
            else
            {
                ConsultationEmpruntModule.LancerEmpruntModificationCommand.ExecuteIfCan();
            }

        }

        private void xGrilleOngletOperationsClotureCharges_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            // On the closing grid the general ledger opens from the accounting charge amount
            // column; otherwise the dispatch matches the other grids.
            if ((sender as ExtendedDataGrid).CurrentCell.Column is ExtendedDataGridImageColumn)
            {
                if (this.xGrilleOngletOperationsClotureCharges.CurrentColumn == this.xColumnGrilleChargesOngletOperationsCloturePieceJointe)
                {
                    ConsultationEmpruntModule.VisualiserDocumentCommand.ExecuteIfCan();
                }
                else
                {
                    ConsultationEmpruntModule.LancerEmpruntModificationCommand.ExecuteIfCan();
                }
            }
            else if (this.xGrilleOngletOperationsClotureCharges.CurrentColumn == this.xColumnGrilleChargesOngletOperationsClotureMontantChargeComptable)
            {
                ConsultationEmpruntModule.LancerGrandLivreEmpruntCourantSituationCommand.ExecuteIfCan();
            }
            else
            {
                ConsultationEmpruntModule.LancerEmpruntModificationCommand.ExecuteIfCan();
            }
        }

        private void ConsultationDesEmprunts_Closing(object sender, CancelEventArgs e)
        {
            // Closing is cancelled when the module's default save reports failure.
            e.Cancel = !Module.Manager.SaveExecutedDefault(Module);
        }

        public void ShowConsultationEmprunt()
        {
            // When the reference-file check fails the window is not shown and the module is
            // flagged as being in a critical state.
            if (!this.ObtenirValiditeEtalon())
            {
                this.Module.IsCriticalState = true;
            }
            else
            {
                this.Show();
            }
        }

        private bool ObtenirValiditeEtalon()
        {
            BusinessResult businessResult;
            // Both flags come from the current dossier context, read twice from the module. The
            // rule fills businessResult, whose violations are shown as a warning.
            Common.EtalonRules.ObtenirValiditeEtalonDansBusinessResult(this.Module.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).EstDossierEtalon, this.Module.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).EstEtalonEmpruntContratPresActif, out businessResult);
            if (BusinessResultHelperCompta.HasViolations(businessResult))
            {
                DialogBoxService.Warning(businessResult.Format(), MessageBoxButton.OK);
            }
            // Outcome is IsSuccess, independently of whether a warning was displayed.
            return businessResult.IsSuccess;
        }

        private void xGrilleOngletRemboursementsEmprunts_SettingsFormClosed(object sender, SettingsFormClosedEventArgs e)
        {
            // All group descriptions on Emprunts are cleared after the settings form closes, so
            // any grouping chosen there is replaced by grouping on the account radical.
            this.Module.Emprunts.GroupDescriptions.Clear();
            this.Module.InitialisationRegroupementParRadical();
        }

        private void xEtblFiltresGlobauxCompteFin_KeyDown(object sender, KeyEventArgs e)
        {
            // F7 in the end-account filter copies the start account into it.
            if (e.Key == Key.F7)
                this.Module.RecopierFiltresCompteDebutSurCompteFin();
        }

        private void xFiltresGlobauxDateFinValue_KeyDown(object sender, KeyEventArgs e)
        {
            // F7 in the end-date filter copies the start date into it.
            if (e.Key == Key.F7)
                this.Module.RecopierFiltresDateDebutSurDateFin();
        }

        public void ShowConsultationEmpruntCloture()
        {
            // Before the first load the closing-operations tab is preselected through the module.
            // If the window is already loaded the current tab is left as is and only the show path
            // runs.
            if (!this.IsLoaded)
            {
                this.Module.OngletCourant_Index = (int)cons.EnumConsultationEmpruntsOngletCourant.OngletOperationsCloture;
                this.Module.MiseAJourOngletCourant(true);
            }
            this.ShowConsultationEmprunt();
        }
    }
}
