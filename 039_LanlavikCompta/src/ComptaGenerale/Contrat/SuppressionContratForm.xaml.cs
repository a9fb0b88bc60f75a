/*
 * Code-behind of the contract deletion dialog: it creates its SuppressionContratModule after the
 * XAML components and runs the deletion when the dialog closes with OK. The window stays open
 * whenever the module reports that the deletion did not happen.
 */
using System.ComponentModel;
using System.Windows;

namespace Lanlavik.Compta.ComptaGenerale.Contrat
{
    /// <summary>
    /// Logique d'interaction pour SuppressionContratForm.xaml
    /// </summary>
    public partial class SuppressionContratForm
    {
        private void InitializeModule()
        {
            this.Module = new SuppressionContratModule();
        }

        /// <summary>
        /// Typed view over InternalModule; the getter cast fails if another module type was
        /// assigned.
        /// </summary>
        public new SuppressionContratModule Module
        {
            get
            {
                return (SuppressionContratModule)base.InternalModule;
            }
            set
            {
                base.InternalModule = value;
            }
        }
        public SuppressionContratForm()
        {
            // Components are initialized before the module is created and the Closing handler is
            // attached.
            this.InitializeComponent();
            InitializeModule();

            this.Closing += SuppressionContratForm_Closing;
        }
        private void SuppressionContratForm_Closing(object sender, CancelEventArgs e)
        {
            // Closing without OK skips the deletion and lets the window close.
            if (this.DialogResult == Windows.DialogResult.OK)
            {
                //Lancement de la suppression du contrat, l'annulation de la fenêtre est calculée en retour
                e.Cancel = !this.Module.SupprimerContrat();
            }
        }
    }
}
