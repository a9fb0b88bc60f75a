/*
 * Code-behind for a WPF window that lists layouts in a grid, shows their versions and history in
 * tabs, and hands user actions to a ConsultationFormeModule. The constructor builds the XAML
 * controls, creates the module, runs the base initialisation, then subscribes the grid, tab,
 * button and filter handlers. The three public Show methods are entry points from outside. Two of
 * them first load a layout from the form service by identifier and only show the window when that
 * load succeeds. The third shows the window and starts a manual creation.
 */
using System;
using System.Windows;
using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Modules;
using Lanlavik.Data;
using Lanlavik.ServiceModel;
using Lanlavik.Windows.Data;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats
{
    /// <summary>
    /// Interaction logic for ConsultationFormeForm.xaml
    /// </summary>
    public partial class ConsultationFormeForm : COSaisieAvecFiltreFormBase
    {
        private void InitializeModule()
        {
            // InternalModule is only assigned here, so this must run before anything reads Module
            // or COSaisieAvecFiltreModule.
            InternalModule = UIModuleFactory.CreateModule<ConsultationFormeModule>();
        }

        public ConsultationFormeModule Module
        {
            get
            {
                // The cast throws InvalidCastException if InternalModule holds any other module
                // type.
                return (ConsultationFormeModule)InternalModule;
            }
        }

        protected override Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Modules.ICOSaisieAvecFiltreModule COSaisieAvecFiltreModule
        {
            get
            {
                return this.Module;
            }
        }

        public ConsultationFormeForm()
        {
            InitializeComponent();
            InitializeModule();
            // This runs after InitializeModule so that base code reaching COSaisieAvecFiltreModule
            // finds the module already assigned.
            base.BaseInitialize();
            xBtnImprimer.Click += new RoutedEventHandler(XBtnImprimer_Click);
            // The navigator moves through the rows of the layout grid.
            xNavigator.LinkedDataGrid = xGrilleFormeUIControl.xConsultationFormeDataGrid;
            xVersionUIControl.xVersions_DataGrid.MouseDoubleClick += XVersions_DataGrid_MouseDoubleClick;
            // Every change of the selected layout brings the history tab to the front.
            xGrilleFormeUIControl.xConsultationFormeDataGrid.SelectionChanged += XConsultationFormeDataGrid_SelectionChanged;
            xFiltreUserControl.SizeChanged += XFiltreUserControl_SizeChanged;
        }

        private void XFiltreUserControl_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            // Any fixed width set on the filter control is reset to NaN, which in WPF means
            // automatic sizing. The check skips the assignment when the width is already
            // automatic.
            if (!Double.IsNaN(xFiltreUserControl.Width))
            {
                xFiltreUserControl.Width = Double.NaN;
            }
        }

        private void XConsultationFormeDataGrid_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            xExtendedTabControl.SelectedItem = xOngletHistorique;
        }

        /// <summary>
        /// Edits the version selected in the current layout; nothing is done when no layout is
        /// selected when the versions grid is double-clicked.
        /// </summary>
        private void XVersions_DataGrid_MouseDoubleClick(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            if (Module.CurrentItems.CurrentItem == null)
            {
                return;
            }
            // The selected layout is passed together with the version currently selected in its
            // own Versions collection.
            Module.ModifierVersionForme(Module.CurrentItems.CurrentItem, Module.CurrentItems.CurrentItem.Versions.CurrentItem);
        }

        private void XBtnImprimer_Click(object sender, RoutedEventArgs e)
        {
            // The layout grid itself is the command parameter.
            Module.ImprimerCommand.Execute(xGrilleFormeUIControl.xConsultationFormeDataGrid);
        }

        private void ExtendedTabControl_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            // Only a change whose single added item is the notes tab loads notes. Notes are
            // reloaded each time that tab is selected.
            if (e.AddedItems.Count == 1 && e.AddedItems[0] == xOngletNotes)
            {
                Module.ChargeNotes();
            }
        }

        public bool ShowDescriptionForme(IdentifiantForme identifiantFormeASelectionner)
        {
            bool showResult = false;
            // The layout is looked up by perimeter, layout type and code.
            BusinessResult<ParamForme> consultationResult = ServiceProviderHelper<IGEFormeService>.Instance.ChargerGeParamForme(identifiantFormeASelectionner.PerimetreId,
                                                                                                                               identifiantFormeASelectionner.TypeForme,
                                                                                                                               identifiantFormeASelectionner.Code);

            // A failed result or a null value returns false, and the window stays hidden.
            if (consultationResult.IsSuccess && consultationResult.Value != null)
            {
                showResult = true;
                // The window is shown before the module opens the description.
                this.Show();
                Module.OuvrirDescriptionForme(consultationResult.Value);
            }

            return showResult;
        }

        public bool ShowModificationForme(IdentifiantForme identifiantFormeASelectionner)
        {
            bool showResult = false;
            BusinessResult<ParamForme> consultationResult = ServiceProviderHelper<IGEFormeService>.Instance.ChargerGeParamForme(identifiantFormeASelectionner.PerimetreId,
                                                                                                                               identifiantFormeASelectionner.TypeForme,
                                                                                                                               identifiantFormeASelectionner.Code);

            if (consultationResult.IsSuccess && consultationResult.Value != null)
            {
                showResult = true;
                this.Show();
                // The same lookup as ShowDescriptionForme is used, but it ends in modification
                // mode.
                Module.ModifierForme(consultationResult.Value);
            }

            return showResult;
        }
/// <summary>
/// No lookup happens here, and nothing is returned. The window is shown, then the module's manager
/// starts a manual creation.
/// </summary>
public void ShowAjoutForme()
        {
            this.Show();
            this.Module.Manager.CreationFormeManuelle();
        }
    }
}
