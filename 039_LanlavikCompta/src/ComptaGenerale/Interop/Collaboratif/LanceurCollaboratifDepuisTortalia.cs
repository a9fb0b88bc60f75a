using Lanlavik.ComponentModel;
using Lanlavik.Compta.ComptaGenerale.Common;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Input;
using System;
using System.Collections.Generic;

namespace Lanlavik.Compta.ComptaGenerale.Interop.Collaboratif
{
    /// <summary>
    /// Le lanceur de collaboratif depuis Tortalia
    /// </summary>
    public static class LanceurCollaboratifDepuisTortalia
    {
        /// <summary>
        /// La méthode qui créée une commande à destination du collaboratif
        /// </summary>
        /// <param name="commandOwnerType">Le type porteur de la référence de la command</param>
        /// <returns></returns>
        public static DelegateCommand CreerDelegateCommandLancementCollaboratifDepuisTortalia(Type commandOwnerType)
        {
            // The command name and owner type identify the command; the owner type is supplied by
            // the caller.
            return new DelegateCommand("LiaisonTortaliaVersCollaboratifCommand",
                commandOwnerType,
                LiaisonTortaliaVersCollaboratifCommandExecuted,
                LiaisonTortaliaVersCollaboratifCommandCanExecute);
        }

        /// <summary>
        /// Lors de l'émission de la commande.
        /// </summary>
        /// <param name="parameter">Le paramètre de commande.</param>
        private static void LiaisonTortaliaVersCollaboratifCommandExecuted(object parameter)
        {
            // A fresh context with no parent is built on each execution to reach the current
            // company file.
            ObjectContext contexte = new ObjectContext(null);
            // Only the code of the current file is passed to the web page, under the key
            // "codeDossier". The current file must be set, otherwise DossierCourant dereferencing
            // fails.
            Dictionary<string, string> parametres = new Dictionary<string, string>() { { "codeDossier", contexte.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).DossierCourant.Code } };
            // Errors from opening the page are shown to the user rather than thrown.
            UIBusinessResultHelper.ShowViolations(PageWebHelper.AfficherPageExterne(contexte, parametres), false);
        }

        /// <summary>
        /// Lors de la vérification de l'&eacute;tat de la commande.
        /// </summary>
        /// <param name="parameter">Le paramètre de commande.</param>
        /// <returns>L'&eacute;tat de la commande.</returns>
        private static bool LiaisonTortaliaVersCollaboratifCommandCanExecute(object parameter)
        {
            // Always enabled; availability is not checked here.
            return true;
        }
    }
}
