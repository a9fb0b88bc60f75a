/*
 * Dialog that migrates the Isabanq settings from a folder the user chooses. The browse button
 * fills the folder text box. An OK click runs the checks and then the migration, and any other
 * dialog result closes the form. The migration is sent through the common interop service only
 * when the folder is filled in, accepted by MigrationIsabanqRules and at least one update option
 * is checked.
 */
using Lanlavik.Compta.ComptaGenerale.Common.Interop;
using Lanlavik.Windows;
using Lanlavik.Windows.Host;
using System;
using System.Windows;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Parametrages
{
    /// <summary>
    /// Logique d'interaction pour MigrationIsabanq.xaml
    /// </summary>
    public partial class MigrationIsabanq : Progiciel.Windows.UIForm
    {
        public MigrationIsabanq()
        {
            this.InitializeComponent();
            this.x_SelectionnerRepertoireButton.Click += new RoutedEventHandler(this.x_SelectionnerRepertoireButton_Click);
            this.DialogButtonClick += new DialogHostButtonClickEventHandler(this.MigrationIsabanq_DialogButtonClick);
        }

        private void x_SelectionnerRepertoireButton_Click(object sender, RoutedEventArgs e)
        {
            using (var folderDlg = new System.Windows.Forms.FolderBrowserDialog())
            {
                // The browser opens on the application base directory unless the text box already
                // holds a path.
                folderDlg.SelectedPath = AppDomain.CurrentDomain.BaseDirectory;

                if (!String.IsNullOrEmpty(this.x_RepertoireIsabanqBox.Text))
                    folderDlg.SelectedPath = this.x_RepertoireIsabanqBox.Text;

                // The dialog result is not checked, so the text box receives whatever SelectedPath
                // holds once the dialog closes.
                folderDlg.ShowDialog();
                this.x_RepertoireIsabanqBox.Text = folderDlg.SelectedPath;
            }
        }

        private void MigrationIsabanq_DialogButtonClick(object sender, DialogHostButtonClickEventArgs e)
        {
            DialogResult dialogResult = e.DialogResult;

            switch (dialogResult)
            {
                case DialogResult.OK:
                    this.LancerMigration(sender, e);
                    break;
                default:
                    this.Close();
                    break;
            }
        }

        /// <summary>
        /// Controle et lancement de la migration du paramètre Isabanq.
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">Evenement click dialog</param>
        private void LancerMigration(object sender, DialogHostButtonClickEventArgs e)
        {
            // Work is done only when the click carries no extra dialog-host action.
            if (object.Equals(e.Action, DialogHostFlags.None))
            {
                if (string.IsNullOrWhiteSpace(this.x_RepertoireIsabanqBox.Text))
                {
                    // The argument is a resource key for the error text; each failed check shows
                    // its message and leaves the dialog open.
                    DialogBox.Error("ComptaGenerale.Ecritures.Parametrages.MigrationIsabanq.ErreurRepertoireVide");
                    return;
                }

                if (!MigrationIsabanqRules.EstRepertoireIsabanqueValide(this.x_RepertoireIsabanqBox.Text))
                {
                    DialogBox.Error("ComptaGenerale.Ecritures.Parametrages.MigrationIsabanq.ErreurRepertoireInvalide");
                    return;
                }

                // At least one of the two options (update mappings, update information) must be
                // checked.
                if (!this.x_MajCorrespondancesCheckBox.IsChecked.Value && !this.x_MajInformationsCheckBox.IsChecked.Value)
                {
                    DialogBox.Error("ComptaGenerale.Ecritures.Parametrages.MigrationIsabanq.CheckBoxNoncoches");
                    return;
                }

                using (CommonInteropServiceSender serviceSender = new CommonInteropServiceSender())
                {
                    serviceSender.MigrerParametrageIsabanq(this.x_RepertoireIsabanqBox.Text, this.x_MajCorrespondancesCheckBox.IsChecked.Value, this.x_MajInformationsCheckBox.IsChecked.Value);

                    // The form closes only after the migration call returns and before the service
                    // sender is disposed.
                    this.Close();
                }
            }
        }
    }
}
