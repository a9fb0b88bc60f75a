using Lanlavik.ComponentModel;
using Lanlavik.Data;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Input;
using System;
using System.Collections.Generic;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes
{
#pragma warning disable S2743 // Static fields should not be used in generic types | Raison: Permet d'executer le code dans le cadre d'une vue ou d'un lanceur
    /// <summary>
    /// Classe permettant d'ouvrir le détail d'un compte bancaire en page web.
    /// </summary>
    public static class LanceurMesBanques
    {
        /// <summary>
        /// Méthode pour créér une commande.
        /// </summary>
        /// <remarks>Ajouter toutes les exceptions à suspendre dans "UI.appweb.json".</remarks>
        /// <param name="commandOwnerType">Type de La vue ou du contrôleur qui sera le propriétaire de la commande.</param>
        /// <returns>Commande pour ouvrir la page web.</returns>
        public static DelegateCommand CreerDelegateCommandOuvrirPageWeb(Type commandOwnerType)
            => new DelegateCommand("OuvrirPageWebCommand", commandOwnerType, OuvrirPageWebCommandExecuted, OuvrirPageWebCommandCanExecute);
#pragma warning restore S2743 // Static fields should not be used in generic type

        /// <summary>
        /// Execution de la commande pour ouvrir la page web.
        /// </summary>
        /// <param name="parameter">Paramètres transmis à la commande.</param>
        private static void OuvrirPageWebCommandExecuted(object parameter)
        {
            // Wait status is switched off in the finally block, so the busy indicator is reset
            // even when building the parameters or showing the page throws.
            Wait.EnableWaitStatus();
            try
            {
                // The current dossier is read at the moment the command runs, so the page always
                // opens for the dossier active at that time.
                ObjectContext objectContext = new ObjectContext();
                // The web page is opened at "/" and the redirection parameter selects the
                // bank-account settings page. Changing the target means changing redirection, not
                // the path passed to AfficherPage.
                Dictionary<string, string> parameters = new Dictionary<string, string>
                {
                    { "codeDossier", objectContext.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).DossierCourant.Code },
                    { "moduleId", "2" },
                    { "redirection", "/comptabilite/collecte/releve-bancaire/param-compte-bancaire" }
                };
                // The window title comes from application resources, so it follows the interface
                // language.
                string title = Lanlavik.ApplicationResources.Instance.GetString("Collaboratif.RelevesBancaires.ModuleWeb.MesBanques");
                Lanlavik.Data.BusinessResult businessResult = Common.PageWebHelper.AfficherPage(objectContext, "/", parameters, title);
                // Failures from AfficherPage come back in the business result rather than as
                // exceptions, and are shown here without a requested-action prompt.
                UIBusinessResultHelper.ShowViolations(businessResult);
            }
            finally
            {
                Wait.DisableWaitStatus();
            }
        }

        /// <summary>
        /// Vérification si l'execution de la commande pour ouvrir la page web est possible.
        /// </summary>
        /// <param name="parameter">Paramètres transmis à la commande.</param>
        /// <returns>indique si si l'execution de la commande pour ouvrir la page web est possible.</returns>
        private static bool OuvrirPageWebCommandCanExecute(object parameter)
            => true;
    }
}
