/*
 * Lets the user choose a folder in a modal form, then hands that path to an interop object to
 * bring up a batch of dossiers. The browse button fills the path text box through a folder
 * browser. OnClosing then checks the path when the user confirms with OK. After the dialog returns
 * OK, AfficherModaleSelectionDossiers passes the text box value to SauvegardeLotDossierInterop,
 * merges the outcome into a BusinessResult and shows its violations on failure.
 */
using Lanlavik.Compta.ComptaGenerale.Interop;
using Lanlavik.Data;
using Lanlavik.Progiciel.Windows;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Host;
using System.ComponentModel;
using System.IO;

namespace Lanlavik.Compta.ComptaGenerale.Transverses.Sauvegardes
{
    /// <summary>
    /// Logique d'interaction pour RemonterLotDossiersForm.xaml
    /// </summary>
    public partial class RemonterLotDossiersForm : UIForm
    {
        #region Constructors

        public RemonterLotDossiersForm()
        {
            this.InitializeComponent();
        }

        #endregion

        #region Overrides
        
        public override void OnClosing(CancelEventArgs e)
        {
            base.OnClosing(e);
            // The check runs only when base handlers did not cancel and OK was chosen. An empty
            // path is let through, so only a typed path naming no existing directory keeps the
            // dialog open.
            if (!e.Cancel 
                && this.DialogResult == DialogResult.OK
                && (!string.IsNullOrEmpty(this.xCheminRepertoire.Text))
                && (!Directory.Exists(this.xCheminRepertoire.Text)) )
            {
                e.Cancel = true;
                DialogBox.Warning("ComptaGenerale.Transverses.Sauvegardes.RemonterLotDossiersForm.CheminIncorrect");
            }
        }
        #endregion

        #region Public methods

        /// <summary>
        /// Affiche la fenêtre modale de remontée d'un lot de dossiers.
        /// </summary>
        public void AfficherModaleSelectionDossiers()
        {
            // Reaching OK means OnClosing accepted the path: it is either empty or an existing
            // directory.
            if (this.ShowDialog(DialogHostButton.OKCancel) == DialogResult.OK)
            {
                BusinessResult result = new BusinessResult();
                // The using block disposes the interop as soon as the call returns, before any
                // violations are shown.
                using (SauvegardeLotDossierInterop interop = new SauvegardeLotDossierInterop())
                {
                    result.Merge(interop.ExecuterRemonterLotDossiersSansMajFicheClient(this.xCheminRepertoire.Text));
                }
                if (!result.IsSuccess)
                {
                    UIBusinessResultHelper.ShowViolations(result, false);
                }
            }
        }

        #endregion

        #region Events

        private void XBoutonRepertoireDestination_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            using (System.Windows.Forms.FolderBrowserDialog folderDlg = new System.Windows.Forms.FolderBrowserDialog())
            {
                // Prefilling starts the browser at the current path. Cancelling the browser leaves
                // the text unchanged.
                if (!StringHelper.IsNullOrEmpty(this.xCheminRepertoire.Text))
                {
                    folderDlg.SelectedPath = this.xCheminRepertoire.Text;
                }
                if (folderDlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    // Save the selected path
                    this.xCheminRepertoire.Text = folderDlg.SelectedPath;
                }
            } 
        }
        #endregion
    }
}
