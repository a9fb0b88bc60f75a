/*
 * Builds a command that opens the accounting preferences window as a modal dialog, then refreshes
 * contract and loan preferences when it closes. The handler uses the command parameter to choose
 * the category tree: three specific string values select the workstation tree, and anything else
 * selects the folder tree. Closed is subscribed before ShowDialog so the refresh runs once the
 * user leaves the window.
 */
using System;
using Lanlavik.Compta.ComptaGenerale.Contrat.Preference;
using Lanlavik.Compta.ComptaGenerale.Emprunt.Preference;
using Lanlavik.Compta.Common;
using Lanlavik.Progiciel.Windows.Host;
using Lanlavik.Windows.Input;
using System.Windows;

namespace Lanlavik.Compta.ComptaGenerale.Preferences
{
    public static class LanceurPreferencesCompta
    {
        #region Methodes publiques

        public static DelegateCommand CreerDelegateCommandOuvrirFenetrePreference(Type commandOwnerType)
        {
            return new DelegateCommand("PreferencesComptaCommand", commandOwnerType, PreferencesComptaCommandExecuted);
        }

        #endregion

        #region Methodes privees

        private static void PreferencesComptaCommandExecuted(object parameter)
        {
            // Defaults to the folder tree, so a null parameter or any unlisted value keeps it.
            bool estPreferenceDossier = true;

            // droit sur poste pur les sauvegardes auto et les parametres de transfert : pas de dossier à selectionner.
            if (parameter != null)
            {
                // Equals compares the object with string literals, so only these exact strings
                // match; for example "SauvegardeAuto" leads to ObtenirArbreDesCategories(false).
                if (parameter.Equals("SauvegardeAuto") || parameter.Equals("ParamGenTransfert_PosteCourant") || parameter.Equals("ParamGenWebTransfert_PosteCourant"))
                {
                    estPreferenceDossier = false;
                }
            }

            TaskBarManagerForm taskBarForm = new TaskBarManagerForm(PrefPiloteConstructeurArbre.ObtenirArbreDesCategories(estPreferenceDossier));

            taskBarForm.Closed += TaskBarForm_Closed;

            taskBarForm.Title = FrameworkResources.Instance.GetString(ApplicationResources.Instance.GetString("ComptaGenerale.Common.PreferenceForm.LibelleFenetrePreference"));
            taskBarForm.ResizeMode = ResizeMode.CanResizeWithGrip;
            taskBarForm.MinWidth = 900;
            taskBarForm.MinHeight = 600;

            taskBarForm.ShowDialog(parameter);
        }

        /// <summary>
        /// Refreshing after close lets changes made in the window reach the contract and loan
        /// preference managers.
        /// </summary>
        private static void TaskBarForm_Closed(object sender, EventArgs e)
        {
            // refresh contrat
            ManagerPreferenceContrat.Refresh();
            ManagerPreferenceEmprunt.Refresh();
        }

        #endregion
    }
}
