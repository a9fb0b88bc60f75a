using System;
using System.Windows;
using System.Windows.Controls;
using Lanlavik.Data;
using Lanlavik.Progiciel.Data.Domain;
using Lanlavik.Progiciel.Licence;
using Lanlavik.Windows;
using Lanlavik.Windows.Host;

namespace Lanlavik.Progiciel.Windows
{
    /// <summary>
    /// Fenêtre d'initialisation d'un domaine : l'utilisateur donne le fichier de la licence achetée (et,
    /// si demandé, le code de l'administrateur du domaine) ; la licence est lue et contrôlée par le
    /// fournisseur de licence, une licence illisible ou refusée ne donne pas d'initialisation.
    /// </summary>
    public class DomainInitializationForm : UIForm
    {
        private readonly bool _saisieAdministrateur;
        private readonly TextBox _fichierLicence = new TextBox { Margin = new Thickness(0, 2, 4, 8), MinWidth = 300 };
        private readonly TextBox _administrateur = new TextBox { Text = Environment.UserName, Margin = new Thickness(0, 2, 0, 8) };

        /// <summary>
        /// Crée la fenêtre ; <paramref name="saisieAdministrateur"/> fait saisir le code de
        /// l'administrateur du domaine (sinon c'est l'utilisateur Windows courant).
        /// </summary>
        public DomainInitializationForm(bool saisieAdministrateur)
        {
            _saisieAdministrateur = saisieAdministrateur;
            Title = FrameworkResources.Instance.GetString("Startup.UIInitializationInputProvider.LicenceFileTitle");

            Button parcourir = new Button { Content = "...", MinWidth = 30, Margin = new Thickness(0, 2, 0, 8) };
            parcourir.Click += (sender, e) => ChoisirFichier();
            DockPanel ligneFichier = new DockPanel();
            DockPanel.SetDock(parcourir, Dock.Right);
            ligneFichier.Children.Add(parcourir);
            ligneFichier.Children.Add(_fichierLicence);

            StackPanel panel = new StackPanel { Margin = new Thickness(8) };
            panel.Children.Add(new TextBlock { Text = FrameworkResources.Instance.GetString("Startup.UIInitializationInputProvider.LicenceFileFilter") });
            panel.Children.Add(ligneFichier);
            if (saisieAdministrateur)
            {
                panel.Children.Add(new TextBlock { Text = "Administrateur du domaine" });
                panel.Children.Add(_administrateur);
            }

            Content = panel;
        }

        /// <summary>
        /// Informations d'initialisation du domaine tirées de la licence ; null tant qu'aucune licence
        /// valide n'a été donnée.
        /// </summary>
        public DomainInitializationInfo DomainInitialization { get; private set; }

        /// <summary>
        /// Affiche la fenêtre en modal ; OK seulement si une licence a été lue.
        /// </summary>
        public new DialogResult ShowDialog()
        {
            while (ShowDialog(DialogHostButton.OKCancel) == DialogResult.OK)
            {
                BusinessResult br;
                DomainInitialization = LireLicence(out br);
                if (DomainInitialization != null)
                {
                    return DialogResult.OK;
                }

                DialogBox.Warning(br == null ? "Choisissez le fichier de la licence." : br.GetAllViolationMessages());
            }

            return DialogResult.Cancel;
        }

        private void ChoisirFichier()
        {
            Microsoft.Win32.OpenFileDialog dialog = new Microsoft.Win32.OpenFileDialog();
            dialog.Title = FrameworkResources.Instance.GetString("Startup.UIInitializationInputProvider.LicenceFileTitle");
            dialog.Filter = FrameworkResources.Instance.GetString("Startup.UIInitializationInputProvider.LicenceFileFilter") + "|*.lic";
            dialog.CheckFileExists = true;
            if (dialog.ShowDialog() == true)
            {
                _fichierLicence.Text = dialog.FileName;
            }
        }

        private DomainInitializationInfo LireLicence(out BusinessResult br)
        {
            br = null;
            if (string.IsNullOrWhiteSpace(_fichierLicence.Text))
            {
                return null;
            }

            LicenceProvider licenceProvider = new LicenceProvider();
            DomainInitializationInfo result = new DomainInitializationInfo();
            result.LicenceInfo = licenceProvider.GetPurchasedLicenceFromFile(_fichierLicence.Text, out br);
            if (result.LicenceInfo == null || result.LicenceInfo.Licence == null || !br.IsSuccess)
            {
                return null;
            }

            result.DomainAdmin = new User();
            result.DomainAdmin.IsRoot = true;
            result.DomainAdmin.Id = Guid.NewGuid();
            result.DomainAdmin.Login = _saisieAdministrateur && !string.IsNullOrWhiteSpace(_administrateur.Text) ? _administrateur.Text.Trim() : Environment.UserName;
            result.DomainAdmin.Domain = result.LicenceInfo.Licence.Domain;
            return result;
        }
    }
}
