/*
 * Hosts the loan deletion dialog: it creates its module, and when the dialog is closed with OK it
 * asks the module to delete the loan, staying open unless that succeeds.
 */
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.Emprunt.SuppressionEmprunt;
using Lanlavik.Progiciel.Windows;
using Lanlavik.ServiceModel;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using System.ComponentModel;
using System.Windows;

namespace Lanlavik.Compta.ComptaGenerale.Emprunt
{
    /// <summary>
    /// Interaction logic for SuppressionEmpruntForm.xaml
    /// </summary>
    public partial class SuppressionEmpruntForm : Lanlavik.Progiciel.Windows.UIForm
    {
        private void InitializeModule()
        {
            Module = new SuppressionEmpruntModule();
        }

        public SuppressionEmpruntModule Module
        {
            get { return (SuppressionEmpruntModule)InternalModule; }
            set { InternalModule = value; }
        }

        public SuppressionEmpruntForm()
        {
            InitializeComponent();
            InitializeModule();
            // The module must exist before this handler is attached, because the handler calls
            // into it.
            Closing += new System.ComponentModel.CancelEventHandler(SuppressionEmpruntForm_Closing);
        }

        void SuppressionEmpruntForm_Closing(object sender, CancelEventArgs e)
        {
            if (this.DialogResult == Lanlavik.Windows.DialogResult.OK)
            {
                // A false result, whether from a refusal or a failed deletion, cancels the close
                // so the user stays in the dialog.
                e.Cancel = !this.Module.SupprimerEmprunt();
            }
        }
    }
}
