using System;
using System.Windows;
using Lanlavik.Data;
using Lanlavik.Progiciel.Startup;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Host;

namespace Lanlavik.Progiciel.Windows.Startup.UI.Authentication
{
    /// <summary>
    /// Fenêtre de changement du mot de passe de l'utilisateur : l'ancien mot de passe (si demandé), le
    /// nouveau et sa confirmation sont saisis ; le changement est fait par le fournisseur des domaines
    /// et la saisie est redemandée tant qu'il est refusé, l'abandon ne change rien.
    /// </summary>
    public partial class ChangePasswordForm : UIForm
    {
        private readonly ChangePasswordParams _parametres;

        /// <summary>
        /// Crée la fenêtre pour l'utilisateur et le domaine des paramètres.
        /// </summary>
        public ChangePasswordForm(ChangePasswordParams parametres)
        {
            InitializeComponent();
            _parametres = parametres ?? new ChangePasswordParams();

            xMessageTextBlock.Text = _parametres.IsPasswordExpiredReset
                ? "Votre mot de passe a expiré : saisissez un nouveau mot de passe."
                : "Saisissez votre nouveau mot de passe.";
            xUtilisateurTextBlock.Text = string.IsNullOrEmpty(_parametres.DatasetLabel)
                ? string.Format("Utilisateur : {0}", LoginUtilisateur)
                : string.Format("Utilisateur : {0} ({1})", LoginUtilisateur, _parametres.DatasetLabel);
            xAncienMotDePassePanel.Visibility = _parametres.IsOldPasswordRequired ? Visibility.Visible : Visibility.Collapsed;
        }

        private string LoginUtilisateur
        {
            get { return _parametres.CurrentUser == null ? string.Empty : _parametres.CurrentUser.Login; }
        }

        /// <summary>
        /// Affiche la fenêtre en modal ; OK seulement si le mot de passe a été changé.
        /// </summary>
        public new DialogResult ShowDialog()
        {
            while (ShowDialog(DialogHostButton.OKCancel) == DialogResult.OK)
            {
                if (xNouveauMotDePassePasswordBox.Password != xConfirmationMotDePassePasswordBox.Password)
                {
                    DialogBox.Warning("La confirmation ne correspond pas au nouveau mot de passe.");
                    continue;
                }

                BusinessResult br = ChangerMotDePasse();
                if (br != null && br.IsSuccess)
                {
                    return DialogResult.OK;
                }

                if (br != null)
                {
                    UIBusinessResultHelper.ShowViolations(br);
                }
                xAncienMotDePassePasswordBox.Password = string.Empty;
            }

            return DialogResult.Cancel;
        }

        /// <summary>
        /// Change le mot de passe : contrôle de l'ancien par l'identifiant de l'utilisateur, ou nouveau
        /// mot de passe du code de l'utilisateur dans son domaine quand l'ancien n'est pas demandé.
        /// </summary>
        private BusinessResult ChangerMotDePasse()
        {
            BusinessResult br;
            if (_parametres.CurrentUser == null)
            {
                br = new BusinessResult();
                br.AddError(Lanlavik.Progiciel.Data.FrameworkBusinessErrorKinds.DomainRef.UserIdNotFound, "Aucun utilisateur n'est authentifié.");
                return br;
            }

            IDomainsProvider domainsProvider = FournisseurDomaines();
            if (_parametres.IsOldPasswordRequired)
            {
                domainsProvider.ChangePassword(_parametres.CurrentUser.Id, xAncienMotDePassePasswordBox.Password, xNouveauMotDePassePasswordBox.Password, out br);
            }
            else
            {
                domainsProvider.ChangePassword(_parametres.DomainId, _parametres.CurrentUser.Login, xNouveauMotDePassePasswordBox.Password, out br);
            }

            return br;
        }

        /// <summary>
        /// Fournisseur des domaines de la session (celui du gestionnaire de démarrage s'il est là).
        /// </summary>
        private IDomainsProvider FournisseurDomaines()
        {
            Lanlavik.Progiciel.Windows.Application application = Lanlavik.Progiciel.Windows.Application.Current;
            if (application != null && application.StartupManager != null)
            {
                return application.StartupManager.DomainsProvider;
            }

            return new Lanlavik.ComponentModel.ObjectContext(this).InstanceFor<IDomainsProvider>(IProvidersHelper.IDomainsProviderDescription);
        }
    }
}
