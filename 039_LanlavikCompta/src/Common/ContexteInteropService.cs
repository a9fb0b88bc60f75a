/*
 * Receives named commands from native C or C++ code through the overridden callback, matches each
 * command name case-insensitively and routes it to a folder-entry helper, storing the outcome in
 * the event's BusinessResult. Most commands open the folder given by the event arguments and
 * differ only in entry mode. Other commands open a context without a folder, the folder choice
 * list or the starting process. An unrecognised command leaves BusinessResult unset.
 */
using System;

using Lanlavik.Compta.Common.Enumerations;
using Lanlavik.Compta.Common.Interop;
using Lanlavik.ComponentModel;
using Lanlavik.Data;
using Lanlavik.Progiciel.Startup;
using Lanlavik.Progiciel.Windows;

namespace Lanlavik.Compta.Common
{
    public class ContexteInteropService : CONativeObjectBase
    {
        #region Constante(s)

        private const string CommandeInteropOuvrirDossier = "OuvrirDossier";
        private const string CommandeInteropOuvrirContexteHorsDossier = "OuvrirContexteHorsDossier";
        private const string CommandeInteropOuvrirChoixDossier = "OuvrirChoixDossier";
        /// <summary>
        /// The native side sends "OuvrirChoixDossierSansMaj" for this command, yet it opens the
        /// folder directly in classic mode without update rather than showing the choice list.
        /// </summary>
        private const string CommandeInteropOuvrirDossierSansMaj = "OuvrirChoixDossierSansMaj";
        private const string CommandeInteropOuvrirDossierMinimaliste = "OuvrirDossierMinimaliste";
        private const string CommandeInteropOuvrirFenetreChoixDossier = "OuvrirFenetreChoixDossier";

        #endregion

        #region Méthode(s)

        /// <summary>
        /// Évènement sur lequel on se branche pour C et C++
        /// </summary>
        /// <param name="sender">Object C++ de type CONativeController ou CONativeObjectTest</param>
        /// <param name="e">Arguments de l'évènement.</param>
        protected override void CallFromNativeWorld(object sender, CallBackEventArgs e)
        {
            // Each comparison is ordinal and ignores case, so "ouvrirdossier" from native code
            // matches as well; the command names are distinct, so the order of the tests does not
            // change the outcome.
            if (string.Equals(e.Command, CommandeInteropOuvrirDossier, StringComparison.OrdinalIgnoreCase))
            {
                e.BusinessResult = ChoixEntreeDossierHelper.OuvrirDossier(e.Arguments, TypeEntreeDossier.EntreeClassique);
            }
            else if (string.Equals(e.Command, CommandeInteropOuvrirDossierSansMaj, StringComparison.OrdinalIgnoreCase))
            {
                e.BusinessResult = ChoixEntreeDossierHelper.OuvrirDossier(e.Arguments, TypeEntreeDossier.EntreeClassiqueSansMAJ);
            }
            else if (string.Equals(e.Command, CommandeInteropOuvrirDossierMinimaliste, StringComparison.OrdinalIgnoreCase))
            {
                e.BusinessResult = ChoixEntreeDossierHelper.OuvrirDossier(e.Arguments, TypeEntreeDossier.EntreeMinimaliste);
            }
            else if (string.Equals(e.Command, "OuvrirDossierMinimalisteSansVisuel", StringComparison.OrdinalIgnoreCase))
            {
                // This command name is matched as a literal string rather than through a constant.
                e.BusinessResult = ChoixEntreeDossierHelper.OuvrirDossier(e.Arguments, TypeEntreeDossier.EntreeMinimalisteSansVisuel);
            }
            else if (string.Equals(e.Command, CommandeInteropOuvrirContexteHorsDossier, StringComparison.OrdinalIgnoreCase))
            {
                // The event arguments are ignored here; only the fixed flag is passed.
                e.BusinessResult = ChoixEntreeDossierHelper.OuvrirContexteHorsDossier(false);
            }
            else if (string.Equals(e.Command, CommandeInteropOuvrirChoixDossier, StringComparison.OrdinalIgnoreCase))
            {
                // The arguments are read as the code of the folder to select.
                e.BusinessResult = LancerChoixDossier(e.Arguments);
            }
            else if (string.Equals(e.Command, CommandeInteropOuvrirFenetreChoixDossier, StringComparison.OrdinalIgnoreCase))
            {
                e.BusinessResult = Application.Current.LaunchStartingProcess();
            }
        }

        /// <summary>
        /// Ouvre la liste de choix des dossiers
        /// </summary>
        /// <param name="codeDossier">Code du dossier sur lequel se positionner</param>
        public static BusinessResult LancerChoixDossier(string codeDossier)
        {
            var result = ChoixEntreeDossierHelper.OuvrirDossier(codeDossier);
            // If the folder cannot be opened, the starting process is launched as a fallback.
            if (!result.IsSuccess)
            {
                // This call's own result is discarded, so the caller still receives the failed
                // result from the open attempt.
                Application.Current.LaunchStartingProcess();
            }
            return result;
        }

        #endregion
    }
}
