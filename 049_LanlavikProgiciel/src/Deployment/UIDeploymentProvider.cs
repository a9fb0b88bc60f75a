using System.Globalization;
using Lanlavik.ComponentModel;
using Lanlavik.Data;
using Lanlavik.Deployment;
using Lanlavik.Windows;

namespace Lanlavik.Progiciel.Deployment
{
    /// <summary>
    /// Fournisseur de mises à jour du démarrage en mode visuel : une mise à jour trouvée est présentée à
    /// l'utilisateur, qui l'installe maintenant (l'application redémarre) ou plus tard.
    /// </summary>
    public class UIDeploymentProvider : DeploymentProviderBase
    {
        /// <summary>
        /// Description de type objet.
        /// </summary>
        public static readonly ObjectDescription<UIDeploymentProvider> Description = new ObjectDescription<UIDeploymentProvider>(ObjectScope.Local);

        /// <summary>
        /// Recherche et prépare les mises à jour, puis demande à l'utilisateur s'il installe celle qui a
        /// été trouvée ; vrai si elle est à installer (l'application redémarre pour cela).
        /// </summary>
        public override bool CheckAndPrepareAvailableUpdates(ApplicationDescription applicationInfos, UpdateKindFiltersV1 filter, out BusinessResult br)
        {
            base.CheckAndPrepareAvailableUpdates(applicationInfos, filter, out br);

            if (br.IsSuccess && AcquiredPackageDescription.Description != null)
            {
                if (UISetupChoiceForm.Show(AcquiredPackageDescription.Description, false) == SetupAction.PerformSetup)
                {
                    return true;
                }

                CancelSetup();
            }

            return false;
        }

        /// <summary>
        /// Prévient l'utilisateur qu'une nouvelle installation du client est disponible.
        /// </summary>
        public override void NotifyNewSetup(string newSetupLink)
        {
            base.NotifyNewSetup(newSetupLink);
            DialogBox.ShowInformation(string.Format(CultureInfo.CurrentCulture, Lanlavik.FrameworkResources.Instance.GetString("Setup.Errors.NewClientSetupAvailable"), newSetupLink));
        }
    }
}
