/*
 * Dialog code-behind that records whether the user runs an agricultural structure and then opens
 * the matching suggestion page. The agricultural option starts selected, and only the OK button
 * triggers any work. On OK it shows a wait status and reloads this machine's general admin
 * preferences. It then sets the flag, saves it through the same service and, on success, starts
 * the URL for the chosen value. A failure to load or to save is shown as violations instead.
 */
using System.Diagnostics;
using Lanlavik.Compta.ComptaGenerale.Aides.SuggererEvolution;
using Lanlavik.Compta.ComptaGenerale.Administrations.Preferences;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Preferences;
using Lanlavik.Data;
using Lanlavik.Progiciel.Windows;
using Lanlavik.ServiceModel;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Host;


namespace Lanlavik.Compta.ComptaGenerale.Aides.DemandeEvolution
{
    /// <summary>
    /// Interaction logic for SaisiePreferenceStructureAgricoleForm.xaml
    /// </summary>
    public partial class SaisiePreferenceStructureAgricoleForm
    {
        public SaisiePreferenceStructureAgricoleForm()
        {
            InitializeComponent();
            DialogButtonClick += OnDialogButtonClick;
            // Preselecting this radio means that pressing OK without touching the dialog saves
            // true.
            x_Radio_StructureAgricole.IsChecked = true;
        }

        private void OnDialogButtonClick(object sender, DialogHostButtonClickEventArgs e)
        {
            // Cancel saves nothing, so the flag stays null and the next run of the command shows
            // this dialog again.
            if (e.Action == DialogHostFlags.OK)
            {
                Wait.ShowWaitStatus();
                // Only this radio is read: a null or false IsChecked counts as a non-agricultural
                // choice.
                bool estPreferenceDomaineAgricoleSelectionnee = x_Radio_StructureAgricole.IsChecked.HasValue && (bool)x_Radio_StructureAgricole.IsChecked;
                var prefAdminGeneralesServiceProxy = ServiceProviderHelper<IPrefAdminGeneralesService>.Instance;
                // The preferences are reloaded here because the launcher opens the dialog without
                // passing the instance it loaded.
                var preferenceAdminGenerales = prefAdminGeneralesServiceProxy.ChargerSynthesePreferenceValeur(System.Environment.MachineName);
                if (preferenceAdminGenerales.IsSuccessAndNotNull)
                {
                    var resultatEnregistrement = ModifierEtEnregistrerPrefAdminGenerales(estPreferenceDomaineAgricoleSelectionnee, prefAdminGeneralesServiceProxy, preferenceAdminGenerales.Value);
                    if (resultatEnregistrement.IsSuccess)
                    {
                        Process.Start(DemandeEvolutionRules.ObtenirUrlUpvotyModeIndiv(estPreferenceDomaineAgricoleSelectionnee));
                    }
                    else
                    {
                        UIBusinessResultHelper.ShowViolations(resultatEnregistrement);
                    }
                }
                else
                {
                    UIBusinessResultHelper.ShowViolations(preferenceAdminGenerales);
                }
            }
        }

        private static BusinessResult ModifierEtEnregistrerPrefAdminGenerales(bool estPreferenceDomaineAgricoleSelectionnee, IPrefAdminGeneralesService prefAdminGeneralesServiceProxy, CO_PrefAdminGenerales preferenceAdminGenerales)
        {
            // The preference context is fetched for this machine and is required by the save call
            // below.
            var contextePreference = prefAdminGeneralesServiceProxy.ObtenirContexte(System.Environment.MachineName);
            // This copies the reference, not the object, so the caller's preference instance is
            // modified too.
            CO_PrefAdminGenerales prefAdminGenerales = preferenceAdminGenerales;
            prefAdminGenerales.StructureAgricole = estPreferenceDomaineAgricoleSelectionnee;
            return prefAdminGeneralesServiceProxy.EnregistrerPreferenceValeur(contextePreference, System.Environment.MachineName, 0, prefAdminGenerales);
        }
    }
}
