/*
 * Runs one of two server-side operations from a modal OK/Cancel form. The Lancer button reads the
 * domain code, the reference-folder code and the backup file path, and passes them to
 * RemonteeSauvegardeFahClientHelper behind a wait gauge. It then reports the result and closes the
 * form. The ActiverCoProfi button calls ICommunApplicationParametreeService for the current domain
 * and leaves the form open. The xRemonterDossierEtalon checkbox enables or disables the path and
 * code inputs through GererAccesZoneSaisieEtalon.
 */
using System;
using System.Windows;
using Lanlavik.Data;
using Lanlavik.ServiceModel;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Host;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.Echanges.Sauvegarde;
using Lanlavik.Compta.Common.ApplicationParametree.Commun;
using Lanlavik.Compta.Common.ApplicationParametree;
using Lanlavik.Progiciel;
using Lanlavik.Windows;

namespace Lanlavik.Compta.ComptaGenerale.Utilitaires.AdminFAH
{
    public partial class AdministrationFahForm : Lanlavik.Progiciel.Windows.UIForm
    {
        #region Constructeur
        /// <summary>
        /// Constructeur <see cref="AdministrationFahForm"/>
        /// </summary>
        public AdministrationFahForm()
            : base()
        {
            // Must come before GererAccesZoneSaisieEtalon, because InitializeComponent is what
            // connects xCheminSvgEtalon and xCodeDossierEtalonPrest through Connect; before that
            // they are null.
            InitializeComponent();
            DefaultDialogHostButton = DialogHostButton.OKCancel;
            //On se branche sur l'évènement du dialog host pour gérer les boutons
            DialogButtonClick += AdministrationFahForm_DialogButtonClick;
            // The path and code fields start disabled, and only the checkbox Checked handler turns
            // them back on.
            GererAccesZoneSaisieEtalon(false);
        }
        #endregion
        #region EVENEMENTS
        /// <summary>
        /// Evenements du bouton 'Actions' du dialog host
        /// </summary>
        /// <param name="aSender">sender</param>
        /// <param name="e">Evenement clic boutton actions pour les données en saisie</param>
        private void AdministrationFahForm_DialogButtonClick(object aSender, DialogHostButtonClickEventArgs e)
        {
            // Only Cancel is handled here. Any other button result falls through and leaves the
            // form open.
            switch (e.DialogResult)
            {
                case DialogResult.Cancel:
                    Close();
                    break;
                default:
                    break;
            }
        }
        #endregion
        #region Méthodes
        /// <summary>
        /// Méthode pour afficher la fiche
        /// </summary>
        /// <returns>Retourne DialogResult</returns>
        public DialogResult AfficheModale()
        {
            return ShowDialog(DialogHostButton.OKCancel);
        }

        private void xBoutonChoixSvgEtalon_Click(object sender, RoutedEventArgs e)
        {
            // CheckFileExists and CheckPathExists make the dialog refuse names that do not exist,
            // and the filter offers only *.svg files.
            System.Windows.Forms.OpenFileDialog openFileDialog = new System.Windows.Forms.OpenFileDialog() { InitialDirectory = xCheminSvgEtalon.Text, Filter = "fichier svg (*.svg)|*.svg", CheckFileExists = true, RestoreDirectory = true, CheckPathExists = true };
            var cheminDossierSvg = System.Windows.Forms.DialogResult.OK;
            cheminDossierSvg = openFileDialog.ShowDialog();
            // On Cancel the previous path text is kept unchanged.
            if (cheminDossierSvg == System.Windows.Forms.DialogResult.OK)
            {
                xCheminSvgEtalon.Text = openFileDialog.FileName;
            }
        }

        private void xRemonterDossierEtalon_Checked(object sender, RoutedEventArgs e)
        {
            // A null IsChecked counts as false, so an indeterminate state disables the fields just
            // as Unchecked does.
            GererAccesZoneSaisieEtalon(xRemonterDossierEtalon.IsChecked ?? false);
        }

        private void GererAccesZoneSaisieEtalon(bool aActiver)
        {
            xCheminSvgEtalon.IsEnabled = aActiver;
            xCodeDossierEtalonPrest.IsEnabled = aActiver;
        }

        private void xRemonterDossierEtalon_Unchecked(object sender, RoutedEventArgs e)
        {
            GererAccesZoneSaisieEtalon(xRemonterDossierEtalon.IsChecked ?? false);
        }

        private void xBoutonLancer_Click(object sender, RoutedEventArgs e)
        {
            int codeDomaine = 0;
            // A failed parse leaves codeDomaine at 0; for example "12a" or an empty box sends
            // domain 0 to the helper.
            int.TryParse(xCodeDomainePrest.Text, out codeDomaine);
            // The ?? binds tighter than ?:, so this reads (IsChecked ?? false) ? code : empty.
            // When the box is unchecked, an empty code is sent even if text was typed.
            string codeDossierEtalon = xRemonterDossierEtalon.IsChecked ?? false ? xCodeDossierEtalonPrest.Text : string.Empty;

            var wait = new Wait();
            wait.Start(WaitDialogMode.Jauge);
            wait.Status = ApplicationResources.Instance.GetString("ComptaGenerale.Utilitaires.AdministrationFah.TraitementEnCours");
            BusinessResult br = new BusinessResult();
            try
            {
                // la première étape sert à l'affichage barre de progression
                wait.Progress(1);
                System.Threading.Thread.Sleep(100);
                // The code is upper-cased with the UI culture ("abc" becomes "ABC"). The path text
                // is sent whatever the checkbox state.
                br = RemonteeSauvegardeFahClientHelper.RemonterSauvegardeEtalonContexteFAH(codeDomaine, codeDossierEtalon.ToUpper(System.Globalization.CultureInfo.CurrentUICulture), xCheminSvgEtalon.Text);
            }
            finally
            {
                // Stops the gauge even if the helper throws; the exception then propagates and the
                // result display and Close below are skipped.
                wait.Stop();
            }
            if (br.IsSuccess)
            {
                DialogBox.ShowInformation("ComptaGenerale.Utilitaires.AdministrationFah.TraitementTermine");
            }
            else
            {
                UIBusinessResultHelper.ShowViolations(br);
            }
            // Closes after success or failure alike, so each opening allows a single launch.
            Close();
        }

        private void xBoutonActiverCoProfi_Click(object sender, RoutedEventArgs e)
        {
            // Uses no input field and does not close the form, so it can be run several times.
            var br = ServiceProviderHelper<ICommunApplicationParametreeService>.Instance.ActiverVersionSurDomaineCourantPourFAHIndiv();
            if (br.IsSuccess)
            {
                DialogBox.ShowInformation("ComptaGenerale.Utilitaires.AdministrationFah.TraitementTermine");
            }
            else
            {
                UIBusinessResultHelper.ShowViolations(br);
            }
        }

        #endregion
    }
}
