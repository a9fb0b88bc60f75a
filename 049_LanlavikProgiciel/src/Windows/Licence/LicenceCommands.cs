using System.Windows;
using Lanlavik.ComponentModel;
using Lanlavik.Data;
using Lanlavik.Progiciel.Data.Licence;
using Lanlavik.Progiciel.Licence;
using Lanlavik.Progiciel.ServiceModel;
using Lanlavik.Windows;
using Lanlavik.Windows.Input;

namespace Lanlavik.Progiciel.Windows.Licence
{
    /// <summary>
    /// Commandes de la licence du client.
    /// </summary>
    public static class LicenceCommands
    {
        /// <summary>
        /// Met à jour la licence installée : relit auprès du serveur de licences la licence achetée de même numéro
        /// et l'installe à la place de l'actuelle.
        /// </summary>
        public static readonly DelegateCommand<object> LicenceUpdateCommand = new DelegateCommand<object>("LicenceUpdate", typeof(LicenceCommands), parameter => UpdateLicence(), parameter => CanUpdateLicence());

        /// <summary>
        /// Propriétaire vide, qui sert seulement à obtenir le fournisseur de licences par sa description.
        /// </summary>
        private class LocalFactory : DescriptableObjectContextOwnerBase
        {
        }

        private static bool CanUpdateLicence()
        {
            return ClientContext.Current.AuthenticatedUser != null
                && ClientContext.Current.InstalledLicence != null
                && !string.IsNullOrEmpty(ClientContext.Current.InstalledLicence.LicenceId);
        }

        private static void UpdateLicence()
        {
            LicenceProvider licenceProvider = new LocalFactory().InstanceFor(LicenceProvider.Description);

            BusinessResult br;
            PurchasedLicence purchasedLicence = licenceProvider.GetPurchasedLicenceFromIsalicence(ClientContext.Current.InstalledLicence.LicenceId, out br);

            // La licence n'est installée que si le serveur de licences l'a rendue sans erreur.
            if (purchasedLicence != null && br.IsSuccess)
            {
                BusinessResult brInstallation;
                licenceProvider.InstallLicence(purchasedLicence, out brInstallation);
                br.Merge(brInstallation);
            }

            if (!br.IsSuccess || purchasedLicence == null)
            {
                DialogBox.ShowMessage(br.GetAllViolationMessages(), MessageBoxButton.OK);
            }
        }
    }
}
