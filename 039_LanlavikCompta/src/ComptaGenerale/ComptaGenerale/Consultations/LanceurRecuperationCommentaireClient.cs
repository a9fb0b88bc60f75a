/*
 * Builds a scoped command that duplicates comments into client comments for the current dossier.
 * When the command runs, it first asks for a SAV code and then for two OK/Cancel confirmations.
 * Only after all three does it call the comment service, inside a wait status. On failure it shows
 * the violations; on success it shows a completion message. The class has no instances; all its
 * work goes through static members.
 */
using System;

using Lanlavik.Windows.Input;
using Lanlavik.Windows;
using Lanlavik.ServiceModel;
using System.Windows;
using Lanlavik.Data;
using Lanlavik.Windows.Data;
using Lanlavik.Progiciel.Windows.Controls;
using Lanlavik.Compta.Common;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations
{
    /// <summary>
    /// Lanceur de la récupération des commentaires en commentaires client
    /// </summary>
    public sealed class LanceurRecuperationCommentaireClient
    {
        /// <summary>
        /// The private constructor blocks instantiation, so only the static command factory is
        /// usable.
        /// </summary>
        private LanceurRecuperationCommentaireClient()
        {
        }

        /// <summary>
        /// Option Commentaire presta en client
        /// </summary>   
        /// <param name="commandOwnerType">type pour la portee</param>    
        /// <returns>Delegate command</returns>  
        public static DelegateCommand CreerDelegateCommandRecupererCommentaireClient(Type commandOwnerType)
        {
            // The command name and owner type set the command's scope. The execute handler ignores
            // the command parameter.
            return new DelegateCommand("RecupererCommentaireClientCommand", commandOwnerType, RecupererCommentaireClientCommandExecuted);
        }

        private static void RecupererCommentaireClientCommandExecuted(Object parameter)
        {
            RecupererCommentaireClient();
        }

        /// <summary>
        /// There are three gates in order: the SAV code prompt, a duplication confirmation and an
        /// overwrite warning. Refusing or cancelling any of them ends the method with nothing done.
        /// </summary>
        private static void RecupererCommentaireClient()
        {
            // Saisir code sav
            if (SavCodeForm.AskSavCode())
            {
                // Etes vous certaine de vouloir effectuer la duplication ?
                if (DialogBox.ShowMessage("ComptaGenerale.ComptaGenerale.Consultations.CommentaireRevisionErrors.MessageDuplicationCommentaire", MessageBoxButton.OKCancel) == MessageBoxResult.OK)
                {
                    //  Attention, cette opération efface tous les commentaires  saisis  en  local  des comptes
                    if (DialogBox.ShowMessage("ComptaGenerale.ComptaGenerale.Consultations.CommentaireRevisionErrors.AvertissementDoublonnage", MessageBoxButton.OKCancel) == MessageBoxResult.OK)
                    {
                        DupliquerCommentaires();
                    }
                }
            }
        }

        private static void DupliquerCommentaires()
        {
            // The wait status is turned on before the try, so the finally block always turns it
            // off, even if the service call throws.
            Wait.EnableWaitStatus();
            // The variable starts as a new result so the finally block always has a non-null
            // object whose IsSuccess it can read.
            BusinessResult businessResult = new BusinessResult();
            try
            {
                // The service result replaces the initial object rather than being merged into it.
                businessResult = ServiceProviderHelper<Compta.ComptaGenerale.ComptaGenerale.Consultations.ICommentaireService>.Instance
                    .DupliquerCommentairePrestEnClient(EntreeComptaUIContext.DefaultContext.DossierId);
                if (!businessResult.IsSuccess)
                {
                    UIBusinessResultHelper.ShowViolations(businessResult, false);
                }
            }
            finally
            {
                // The wait status ends before any dialog appears, so the completion message is not
                // shown under the wait indicator.
                Wait.DisableWaitStatus();
                // The completion message appears only on success; on failure the violations were
                // already shown inside the try.
                if (businessResult.IsSuccess)
                {
                    // Traitement terminé
                    DialogBox.ShowMessage("ComptaGenerale.ComptaGenerale.Consultations.CommentaireRevisionErrors.TraitementTermine", MessageBoxButton.OK);
                }
            }

        }
    }
}
