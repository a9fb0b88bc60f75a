using Lanlavik.ComponentModel;
using Lanlavik.Data;
using Lanlavik.Progiciel.Backup;
using Lanlavik.Progiciel.Data.Domain;
using Lanlavik.Progiciel.Data.ServiceModel;
using Lanlavik.Progiciel.Startup;

namespace Lanlavik.Progiciel.Windows.Startup.Providers
{
    /// <summary>
    /// Fournisseur des sauvegardes du démarrage en mode visuel : restauration d'une sauvegarde choisie par
    /// l'utilisateur dans un nouveau domaine, sauvegarde du domaine créé et sauvegarde de fin de session,
    /// par le gestionnaire des sauvegardes (<see cref="BackupManager"/>).
    /// </summary>
    public class UIBackupProvider : IBackupProvider
    {
        /// <summary>
        /// Description du fournisseur.
        /// </summary>
        public static readonly ObjectDescription<UIBackupProvider> Description = new ObjectDescription<UIBackupProvider>(ObjectScope.Local);

        /// <summary>
        /// Restaure une sauvegarde dans un nouveau domaine de l'application ; faux si rien n'est restauré.
        /// </summary>
        public bool RestoreNewDomain(ApplicationDescription applicationInfo, out BusinessResult br)
        {
            BusinessResult<bool> result = BackupManager.RestoreUserBackupDomain(BackupController.Description, Application.Current.CurrentBackupContext, true);
            br = result;
            return result.Value;
        }

        /// <summary>
        /// Sauvegarde le domaine qui vient d'être créé.
        /// </summary>
        public void AfterDomainCreated(DomainFilter createdDomainInfo)
        {
            BackupManager.GenerateUserBackupDomain(BackupController.Description, new BackupContext { DomainFilter = createdDomainInfo });
        }

        /// <summary>
        /// Fait la sauvegarde de fin de session du domaine ouvert ; faux si elle échoue.
        /// </summary>
        public bool BeforeDomainClosed()
        {
            return BackupManager.GenerateBackupEndDomain(BackupController.Description, Application.Current.CurrentBackupContext).IsSuccess;
        }
    }
}
