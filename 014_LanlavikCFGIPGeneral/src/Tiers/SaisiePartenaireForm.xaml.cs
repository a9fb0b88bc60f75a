/*
 * Partner entry form driven by a SaisiePartenaireModule. The constructor builds the UI, creates
 * the module, and subscribes to the module's add-partner and print-list events. Focus changes are
 * queued at Loaded dispatcher priority so they run once the controls are loaded. The handlers for
 * expanding and collapsing the slave panel adjust its size.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.CFGIP.General.Tiers.Partenaires.UserControls;
using Lanlavik.Windows.Data.GridPrinting;


namespace Lanlavik.CFGIP.General.Tiers
{
    public partial class SaisiePartenaireForm : Lanlavik.Progiciel.Windows.UIForm
    {
        private void InitializeModule()
        {
            InternalModule = UIModuleFactory.CreateModule<SaisiePartenaireModule>();
        }
        
        /// <summary>
        /// Casts InternalModule, so it returns null until InitializeModule has run.
        /// </summary>
        public new SaisiePartenaireModule Module 
        { 
            get { return (SaisiePartenaireModule)InternalModule; }
        }

        public SaisiePartenaireForm()
        {
            InitializeComponent();
            // Must run before the subscriptions below, or Module would be null and the += would
            // throw.
            InitializeModule();
            xImprimerListePartenaire.CommandParameter = xDataGridPartenaire;
            Module.AjoutNouveauPartenaire += new EventHandler<EventArgs>(Module_AjoutNouveauPartenaire);
            Module.ImprimerListePartenaire += new EventHandler<EventArgs>(Module_ImprimerListePartenaire);

            // Deferred so the type field can take focus once the form has loaded, not during
            // construction.
            Dispatcher.CurrentDispatcher.BeginInvoke(new Action(() =>
            {
                UIFocusManager.SetFocus(xTypePartenaire);
            }), System.Windows.Threading.DispatcherPriority.Loaded);
        }

        private void Module_ImprimerListePartenaire(object sender, EventArgs e)
        {
            // The using block disposes the printer after the grid is printed.
            using (DataGridPrinting dataGridPrinting = new DataGridPrinting())
            {
                dataGridPrinting.PrintGrid(xDataGridPartenaire);
            }
        }

        private void Module_AjoutNouveauPartenaire(object sender, EventArgs e)
        {
            // After a partner is added, focus moves to the type field inside the detail control.
            Dispatcher.CurrentDispatcher.BeginInvoke(new Action(() =>
            {
                UIFocusManager.SetFocus(xDetailPartenaire.xTypePartenaire);
            }), System.Windows.Threading.DispatcherPriority.Loaded);
        }

        private void DisplayDataControl_SlaveExpanded(object sender, RoutedEventArgs e)
        {
            // Both the data control and its slave are checked for null before they are resized.
            if (xPartenaireDisplayDataControl != null && xPartenaireDisplayDataControl.Slave != null)
            {
                xPartenaireDisplayDataControl.Slave.VerticalAlignment = System.Windows.VerticalAlignment.Top;
                xPartenaireDisplayDataControl.Slave.MinHeight = 285;
            }
        }

        private void PartenaireDisplayDataControl_SlaveCollapsed(object sender, RoutedEventArgs e)
        {
            if (xPartenaireDisplayDataControl != null && xPartenaireDisplayDataControl.Slave != null)
            {
                xPartenaireDisplayDataControl.Slave.Height = 25;
            }
        }

        public void ShowSaisieSansClientRattache()
        {
            // The attached-clients tab is collapsed before the form is shown.
            xDetailPartenaire.OngletClientRattachesVisibility = Visibility.Collapsed;
            base.Show();
        }

    }
}
