/*
 * Shows a form whose module comes from UIModuleFactory and whose grid calls the module's
 * LancerFusion when it is double-clicked while it has a current item; the constructor must load
 * the XAML before creating the module and hooking the grid.
 */
using Lanlavik.Progiciel.Windows;
using Microsoft.Windows.Controls;
using System.Windows.Input;
using Lanlavik.Windows.Data;

namespace Lanlavik.Compta.ComptaGenerale.Utilitaires.FusionCompteBancaire
{
    /// <summary>
    /// Interaction logic for ConsultationCompteBancaireForm.xaml
    /// </summary>
    public partial class ConsultationCompteBancaireForm : UIForm
    {

        private void InitializeModule()
        {
            InternalModule = UIModuleFactory.CreateModule<ConsultationCompteBancaireModule>();
        }

        /// <summary>
        /// This is a cast of InternalModule, so it stays null until InitializeModule has run in the
        /// constructor.
        /// </summary>
        public ConsultationCompteBancaireModule Module => (ConsultationCompteBancaireModule)InternalModule;

        public ConsultationCompteBancaireForm()
        {
            this.InitializeComponent();

            this.InitializeModule();

            // The grid field is only set after InitializeComponent has loaded the XAML, so the
            // handler must be attached after it.
            this.x_iExtendedDataGrid_ComptesBancaires.MouseDoubleClick += new MouseButtonEventHandler(this.X_iExtendedDataGrid_ComptesBancaires_MouseDoubleClick);
        }

        public override bool IsScrollableDefault
        {
            get
            {
                return false;
            }
        }

        private void X_iExtendedDataGrid_ComptesBancaires_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            DataGrid dg = (DataGrid)this.x_iExtendedDataGrid_ComptesBancaires;
            // With no current item the double-click is ignored, so LancerFusion is never called
            // without a current row.
            if (dg.CurrentItem != null)
            {
                this.Module.LancerFusion();
            }
        }
    }
}
