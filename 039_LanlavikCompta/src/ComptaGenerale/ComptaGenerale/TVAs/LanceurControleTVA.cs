/*
 * Builds a named command that opens the VAT control window. The command is enabled only while
 * ApplicationHelper reports interop as allowed, and it shows the window only when the current
 * dossier's EstDossierEtalon flag is false.
 */
using System;
using Lanlavik.Compta.Common;
using Lanlavik.Windows.Input;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs
{
    public static class LanceurControleTVA
    {
        /// <summary>
        /// Crée une commande pour ouvrir le controle TVA
        /// </summary>
        public static DelegateCommand CreerDelegateCommandOuvrirControleTVA(Type commandOwnerType)
        {
            DelegateCommand ctrlTva = new DelegateCommand("ControleTVACommand", commandOwnerType, ControleTVACommandExecuted, ControleTVACommandCanExecute);
            return ctrlTva;
        }

        private static void ControleTVACommandExecuted(object parameter)
        {
            // Each execution creates a new ObjectContext with no parent to look up the
            // current-dossier context. When EstDossierEtalon is true, the command does nothing and
            // gives no message.
            var objectContext = new Lanlavik.ComponentModel.ObjectContext(null);
            if (!objectContext.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).EstDossierEtalon)
            {
                ControleTVAFormProxy.Instance.Show();
            }
        }

        private static bool ControleTVACommandCanExecute(object arg)
        {
            return ApplicationHelper.EstInteropAutorise;
        }
    }
}
