/*
 * Builds a command that opens a suggestion web page, or first asks the user for a preference that
 * is still missing. The handler reads the application's operating mode from the installed licence.
 * In individual mode it loads this machine's general admin preferences and uses their
 * agricultural-structure flag to pick the page; if the flag is unset, it opens the input dialog
 * instead. In any other mode the rules class supplies a URL for that mode. Load failures are shown
 * to the user as violations.
 */
using System;
using System.Diagnostics;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.Aides.SuggererEvolution;
using Lanlavik.Compta.ComptaGenerale.Administrations.Preferences;
using Lanlavik.Data;
using Lanlavik.Progiciel.ServiceModel;
using Lanlavik.ServiceModel;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Host;
using Lanlavik.Windows.Input;
using Enumerations = Lanlavik.Compta.Common.Enumerations;

namespace Lanlavik.Compta.ComptaGenerale.Aides.DemandeEvolution
{
    /// <summary>
    /// Classe domaine d'exécution de la commande suivante :
    /// - Ouverture site Upvoty pour suggère une évolution
    /// </summary>
    public static class LanceurDemandeEvolution
    {
        #region Methods

        public static DelegateCommand CreerDelegateCommandOuvrirPageWebOuModaleSaisiePreference(Type commandOwnerType)
        {
            // The handler receives the command parameter but ignores it.
            return new DelegateCommand("LancementUpvotyOuModaleSaisiePreferenceStructureAgricole", commandOwnerType, LancementUpvotyOuModaleSaisiePreferenceStructureAgricoleCommandExecuted);
        }

        private static void LancementUpvotyOuModaleSaisiePreferenceStructureAgricoleCommandExecuted(object parameter)
        {
            // The mode is derived from the installed licence, so the branch taken depends on the
            // licence and not on the user.
            Enumerations.ModeFonctionnementApplication modeFonctionnement = ApplicationRules.DonnerModeFonctionnementApplication(ClientContext.Current.InstalledLicence);
            if (modeFonctionnement == Enumerations.ModeFonctionnementApplication.Individuel)
            {
                // Preferences are loaded by machine name, so the stored flag applies to this
                // workstation.
                var preferenceAdminGenerales = ServiceProviderHelper<IPrefAdminGeneralesService>.Instance.ChargerSynthesePreferenceValeur(Environment.MachineName);
                // IsSuccessAndNotNull rejects both a failed load and a successful load with no
                // value before Value is read.
                if (preferenceAdminGenerales.IsSuccessAndNotNull)
                {
                    AfficherModaleSaisiePreferenceStructureAgricoleOuLancerSiteUpvoty(preferenceAdminGenerales.Value);
                }
                else
                {
                    UIBusinessResultHelper.ShowViolations(preferenceAdminGenerales);
                }
            }
            else
            {
                LancerSiteUpvotySiHorsModeIndiv(modeFonctionnement);
            }
        }

        private static void AfficherModaleSaisiePreferenceStructureAgricoleOuLancerSiteUpvoty(CO_PrefAdminGenerales preferenceAdminGenerales)
        {
            // StructureAgricole is nullable: null means no choice has been saved yet, and the cast
            // on the next line depends on this check.
            if (preferenceAdminGenerales.StructureAgricole != null)
            {
                Process.Start(DemandeEvolutionRules.ObtenirUrlUpvotyModeIndiv((bool)preferenceAdminGenerales.StructureAgricole));
            }
            else
            {
                // Nothing follows the dialog here, because its OK handler saves the choice and
                // opens the page itself.
                UIFormProxy<SaisiePreferenceStructureAgricoleFormProxy>.Instance.ShowDialog(DialogHostButton.OKCancel);
            }
        }

        private static void LancerSiteUpvotySiHorsModeIndiv(Lanlavik.Compta.Common.Enumerations.ModeFonctionnementApplication modeFonctionnement)
        {
            var urlSiteUpvotyHorsModeIndiv = DemandeEvolutionRules.ObtenirUrlUpvotyHorsModeIndiv(modeFonctionnement);
            // A null or empty URL for this mode leaves the command doing nothing, with no message.
            if (!String.IsNullOrEmpty(urlSiteUpvotyHorsModeIndiv))
            {
                Process.Start(urlSiteUpvotyHorsModeIndiv);
            }
        }

        #endregion Methods
    }
}
