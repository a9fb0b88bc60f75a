/*
 * Checks for pending application and runtime updates through the accounting deployment provider.
 * When the provider reports that updates were found and prepared, it closes the running
 * application, first sending an interop message when interop is allowed.
 */
using Lanlavik.ComponentModel;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.Common.Interop;
using Lanlavik.Windows;

namespace Lanlavik.Compta.ComptaGenerale.Transverses.Updater
{
    public static class LanceurUpdateurHelper
    {
        public static void VerifierEtLancerInstallationSetupUpdater()
        {
            // The cast throws if the startup manager's setup provider is of another type.
            COVisuelDeploymentProvider deploymentProvider = (COVisuelDeploymentProvider)Progiciel.Windows.Application.Current.StartupManager.SetupProvider;

            ObjectContext context = new ObjectContext();
            Progiciel.Windows.Startup.ApplicationInfoProvider appInfoProvider = context.InstanceFor<Progiciel.Windows.Startup.ApplicationInfoProvider>(Progiciel.Windows.Startup.ApplicationInfoProvider.Description);

            Data.BusinessResult br;
            // The returned br is never inspected, so only the boolean result decides whether the
            // application closes.
            if (deploymentProvider.CheckAndPrepareAvailableUpdates(appInfoProvider.ApplicationInfo, Deployment.UpdateKindFiltersV1.Application | Deployment.UpdateKindFiltersV1.Runtime, out br))
            {
                if (ApplicationHelper.EstInteropAutorise)
                {
                    // The sender is disposed right after its single call.
                    using (COApplicationInteropServiceSender service = new COApplicationInteropServiceSender())
                    {
                        service.GererAffichageMessageSVGSortieAppli(false);
                    }
                }

                // This is reached whenever updates were found, whether or not the interop branch
                // ran.
                Progiciel.Windows.Application.Current.Close();
            }
        }
    }
}
