/*
 * Builds a command that opens the application-level preferences window as a modal dialog. Its
 * handler builds the window from the category tree obtained with false, takes the title from
 * resources, makes the window resizable with a grip and at least 900 by 600, then shows it with
 * the command parameter.
 */
using System;
using System.Windows;
using Lanlavik.Compta.Common;
using Lanlavik.Progiciel.Windows.Host;
using Lanlavik.Windows;
using Lanlavik.Windows.Input;

namespace Lanlavik.Compta.ComptaGenerale.Preferences
{
    public static class LanceurPreferencesApplicationCompta
    {
        #region Methodes publiques

        public static DelegateCommand CreerDelegateCommandOuvrirFenetrePreferenceApplication(Type commandOwnerType)
        {
            return new DelegateCommand("PreferencesApplicationComptaCommand",
                                       commandOwnerType,
                                       PreferencesApplicationComptaCommandExecuted);
        }

        #endregion

        #region Methodes privee

        private static void PreferencesApplicationComptaCommandExecuted(object parameter)
        {
            // Passing false always requests the category tree that is not scoped to a folder.
            TaskBarManagerForm taskBarManagerForm = new TaskBarManagerForm(PrefPiloteConstructeurArbre.ObtenirArbreDesCategories(false));
            // The value read from ApplicationResources is then used as a key into
            // FrameworkResources to get the displayed title.
            taskBarManagerForm.Title = FrameworkResources.Instance.GetString(ApplicationResources.Instance.GetString("ComptaGenerale.Common.PreferenceForm.LibelleFenetrePreference"));
            taskBarManagerForm.ResizeMode = ResizeMode.CanResizeWithGrip;
            taskBarManagerForm.MinWidth = 900d;
            taskBarManagerForm.MinHeight = 600d;

            taskBarManagerForm.ShowDialog(parameter);
        }

        #endregion
    }
}
