using System;
using Lanlavik.Data;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Compta.Common;
using Lanlavik.Windows.Input;
using Lanlavik.Compta.ComptaGenerale.Documents;

namespace Lanlavik.Compta.ComptaGenerale.Editions.Documents
{
    /// <summary>
    /// Pour lancer l'affichage de la liste des documents dans le module "Gérer et consulter l'activité de l'entreprise"
    /// </summary>
    public static class LanceurDocumentBannette
    {
        /// <summary>
        /// Crée le delegué de command "Documents postés"
        /// </summary>
        /// <param name="commandOwnerType">Type dont c'est la command.</param>
        /// <returns>La command "Documents postés"</returns>
        public static DelegateCommand CreerDelegateCommandOuvrirBannetteDocument(Type commandOwnerType)
        {
            // Execution ignores the command parameter.
            return new DelegateCommand("OuvrirDocumentBannetteCommand", commandOwnerType, OuvrirDocumentBannetteCommandExecuted);
        }

        #region Méthodes privées

        /// <summary>
        /// Appelée quand la command "Documents postés" est exécutée.
        /// </summary>
        /// <param name="parameter">Paramètre de la command</param>
        private static void OuvrirDocumentBannetteCommandExecuted(object parameter)
        {
            BusinessResult result = new BusinessResult();

            result.Merge(OuvrirDocumentBannette());

            // Violations are shown once here, after all results are merged.
            UIBusinessResultHelper.ShowViolations(result);
        }

        /// <summary>
        /// Méthode d'ouverture de l'affichage de la liste des documents dans le module "Gérer et consulter l'activité de l'entreprise".
        /// </summary>
        private static BusinessResult OuvrirDocumentBannette()
        {
            BusinessResult result = new BusinessResult();

            // The finally block always clears the wait status, even when the tray call throws.
            Wait.EnableWaitStatus();
            try
            {
                result.Merge(DocumentPageWebHelper.ConsulterBannette());
            }
            finally
            {
                Wait.DisableWaitStatus();
            }

            return result;
        }

        #endregion Méthodes privées
    }
}
