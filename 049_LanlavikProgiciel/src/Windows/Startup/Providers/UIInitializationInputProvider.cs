/*
 * Gathers, through dialogs, the answers needed to set up a domain at startup: create or restore,
 * the purchased licence file, and the SQL Server instance. When the user gives up, each step
 * records the same StartupCanceled error in its out BusinessResult and returns Cancel or null.
 * Callers should therefore check br and not only the returned value. The licence step also builds
 * the root administrator of the new domain. Every method is virtual, so an application can replace
 * any step.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Lanlavik.ComponentModel;
using Lanlavik.Data;
using Lanlavik.Progiciel.Data.Authentication;
using Lanlavik.Progiciel.Data.Domain;
using Lanlavik.Progiciel.Startup;
using Lanlavik.Windows;
using Lanlavik.Windows.Host;

namespace Lanlavik.Progiciel.Windows.Startup.Providers
{
    /// <summary>
    /// Fournisseur des entrées de l'initialisation d'un domaine en mode visuel : l'utilisateur choisit
    /// la création ou la restauration, le fichier de la licence achetée et l'instance SQL Server.
    /// </summary>
    public class UIInitializationInputProvider : DescriptableObjectContextOwnerBase, IInitializationInputProvider
    {
        /// <summary>
        /// Description du fournisseur.
        /// </summary>
        public static readonly ObjectDescription<UIInitializationInputProvider> Description = new ObjectDescription<UIInitializationInputProvider>(ObjectScope.Local);

        /// <summary>
        /// Demande à l'utilisateur s'il crée un domaine ou restaure une sauvegarde ; l'abandon annule le démarrage.
        /// </summary>
        public virtual DomainCreationResponse GetDomainCreationMode(out BusinessResult br)
        {
            // br is created first, so it is never null, even when the user picks an option.
            br = new BusinessResult();

            List<DialogButtonDescription> buttons = new List<DialogButtonDescription>
            {
                new DialogButtonDescription { Button = DialogHostFlags.Custom1, Content = FrameworkResources.Instance.GetString("Startup.UIInitializationInputProvider.Creation"), IsDefault = true },
                new DialogButtonDescription { Button = DialogHostFlags.Custom2, Content = FrameworkResources.Instance.GetString("Startup.UIInitializationInputProvider.Restoration") },
                new DialogButtonDescription { Button = DialogHostFlags.Cancel, IsCancel = true },
            };

            // Any result other than Custom1 or Custom2, such as Cancel or closing the box, takes
            // the cancel branch.
            switch (DialogBox.Confirm("Startup.UIInitializationInputProvider.NoDomain", buttons, DialogResult.Custom1))
            {
                case DialogResult.Custom1:
                    return DomainCreationResponse.Creation;
                case DialogResult.Custom2:
                    return DomainCreationResponse.Restoration;
                default:
                    br.AddError(Lanlavik.Progiciel.Data.FrameworkBusinessErrorKinds.DomainRef.StartupCanceled, "Startup.UIInitializationInputProvider.StartupCanceled");
                    return DomainCreationResponse.Cancel;
            }
        }

        /// <summary>
        /// Demande le fichier de la licence achetée ; l'administrateur du domaine est celui de la licence.
        /// Null (démarrage annulé) si l'utilisateur abandonne, null avec les violations si la licence ne peut être lue.
        /// </summary>
        public virtual DomainInitializationInfo GetDomainInitializationInfo(UsersManagementMode usersManagementMode, out BusinessResult br)
        {
            br = new BusinessResult();

            Microsoft.Win32.OpenFileDialog dialog = new Microsoft.Win32.OpenFileDialog();
            dialog.Title = FrameworkResources.Instance.GetString("Startup.UIInitializationInputProvider.LicenceFileTitle");
            // The filter is the localised description followed by "|*.lic", so only .lic files are
            // offered.
            dialog.Filter = FrameworkResources.Instance.GetString("Startup.UIInitializationInputProvider.LicenceFileFilter") + "|*.lic";
            dialog.CheckFileExists = true;
            // ShowDialog returns a bool?. Both false and null count as giving up.
            if (dialog.ShowDialog() != true)
            {
                br.AddError(Lanlavik.Progiciel.Data.FrameworkBusinessErrorKinds.DomainRef.StartupCanceled, "Startup.UIInitializationInputProvider.StartupCanceled");
                return null;
            }

            ILicenceProvider licenceProvider = InstanceFor<ILicenceProvider>(IProvidersHelper.ProtectionProviderDescription);
            DomainInitializationInfo result = new DomainInitializationInfo();
            // br is replaced by the licence provider's result. A licence that cannot be read
            // therefore returns the provider's violations, not the cancel error.
            result.LicenceInfo = licenceProvider.GetPurchasedLicenceFromFile(dialog.FileName, out br);
            if (result.LicenceInfo == null || !br.IsSuccess)
            {
                return null;
            }

            // The administrator is a new root user with a fresh Guid. Its login is the process's
            // Windows user name and its domain is the licence's domain.
            result.DomainAdmin = new User();
            result.DomainAdmin.IsRoot = true;
            result.DomainAdmin.Id = Guid.NewGuid();
            result.DomainAdmin.Login = Environment.UserName;
            result.DomainAdmin.Domain = result.LicenceInfo.Licence.Domain;
            return result;
        }

        /// <summary>
        /// Demande à l'utilisateur l'instance SQL Server du domaine, parmi celles trouvées (une par bouton).
        /// </summary>
        public virtual string GetCurrentSqlServerInstance(IEnumerable<SqlServerInstance> sqlServerInstanceList, out BusinessResult br)
        {
            br = new BusinessResult();
            // The list is built once, so the buttons and the index lookup see the instances in the
            // same order.
            List<SqlServerInstance> instances = sqlServerInstanceList.ToList();
            // These are parallel arrays: flags[i] is the button for instance i and results[i] is
            // its dialog result. At most five instances can be offered, and any beyond the fifth
            // get no button.
            DialogHostFlags[] flags = { DialogHostFlags.Custom1, DialogHostFlags.Custom2, DialogHostFlags.Custom3, DialogHostFlags.Custom4, DialogHostFlags.Custom5 };
            DialogResult[] results = { DialogResult.Custom1, DialogResult.Custom2, DialogResult.Custom3, DialogResult.Custom4, DialogResult.Custom5 };

            List<DialogButtonDescription> buttons = new List<DialogButtonDescription>();
            for (int i = 0; i < instances.Count && i < flags.Length; i++)
            {
                // The first instance's button is the default one.
                buttons.Add(new DialogButtonDescription { Button = flags[i], Content = instances[i].Name, IsDefault = i == 0 });
            }
            buttons.Add(new DialogButtonDescription { Button = DialogHostFlags.Cancel, IsCancel = true });

            // Turns the clicked result back into a position. For example, Custom3 gives index 2,
            // the third instance. Cancel is not in results and gives -1.
            int index = Array.IndexOf(results, DialogBox.Confirm("Startup.UIInitializationInputProvider.SqlServerInstance", buttons, DialogResult.Custom1));
            // A negative index means cancel. The upper bound also turns away a result for a button
            // that was never created, such as Custom4 when there are only three instances.
            if (index < 0 || index >= instances.Count)
            {
                br.AddError(Lanlavik.Progiciel.Data.FrameworkBusinessErrorKinds.DomainRef.StartupCanceled, "Startup.UIInitializationInputProvider.StartupCanceled");
                return null;
            }

            return instances[index].Name;
        }

        /// <summary>
        /// Active le contrôle principal de l'application une fois l'annuaire des utilisateurs connu.
        /// </summary>
        public virtual void ActivateFunctions(UserDirectoryInfo userDirectoryInfo)
        {
            // If there is no current application, or it has no main control, nothing is enabled.
            if (Application.Current != null && Application.Current.ApplicationControl != null)
            {
                Application.Current.ApplicationControl.IsEnabled = true;
            }
        }
    }
}
