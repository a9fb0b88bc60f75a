/*
 * Deletes migrated fixed-asset data for the current dossier behind a UI command. The command built
 * here runs the executed handler, which asks for confirmation, runs the deletion and then shows a
 * success message or any violations. One static flag blocks the command while a deletion runs. One
 * static context is shared by every run.
 */
using Lanlavik.Compta.ComptaGenerale.MigrationsVersWeb.Immobilisations;
using Lanlavik.ComponentModel;
using Lanlavik.Data;
using Lanlavik.Windows;
using Lanlavik.Windows.Host;
using Lanlavik.Windows.Input;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Lanlavik.Compta.ComptaGenerale.Immobilisations
{
    public static class LanceurSuppressionImmobilisationWeb
    {
        #region Attributes
        /// <summary>
        /// Read by the can-execute check. It is set only while a deletion runs and is cleared in a
        /// finally block, so an exception cannot leave the command disabled.
        /// </summary>
        static bool estTraitementEnCours = false;
        static readonly ObjectContext context = new ObjectContext(null);
        #endregion

        #region Properties
        private static string MessageValidationSuppression => ApplicationResources.Instance.GetString("MigrationsVersWeb.MigrationImmobilisationsVersWeb.MessageSuppressionMigrationPopup");

        private static string MessageConfirmationSuppression => ApplicationResources.Instance.GetString("MigrationsVersWeb.MigrationImmobilisationsVersWeb.MessageConfirmationSuppressionMigrationPopup");
        #endregion


        #region Methods

        /// <summary>
        /// Cree la commande 'LancementSuppressionImmobilisationsWebCommand'.
        /// </summary>
        /// <param name="commandOwnerType">Type du gestionnaire parent de la commande.</param>
        public static DelegateCommand CreerDelegateCommandLancementSuppressionImmobilisationsWeb(System.Type commandOwnerType)
        {
            return new DelegateCommand("LancementSuppressionImmobilisationsWebCommandCanExecute", commandOwnerType, LancementSuppressionImmobilisationsWebExecuted, LancementSuppressionImmobilisationsWebCommandCanExecute);
        }

        private static void LancementSuppressionImmobilisationsWebExecuted(object parameter)
        {
            var result = Suppression();
            // Value becomes true only after a confirmed run, and IsSuccess comes from the merged
            // deletion result. A cancelled dialog leaves Value false, so no success message
            // appears.
            if (result.IsSuccess && result.Value)
            {
                DialogBox.ShowMessage(MessageConfirmationSuppression, System.Windows.MessageBoxButton.OK);
            }

            // Runs on every path. After a cancel the result holds nothing from a deletion, so
            // there is nothing from the deletion to show.
            Windows.Data.UIBusinessResultHelper.ShowViolations(result, false);
        }

        private static bool LancementSuppressionImmobilisationsWebCommandCanExecute(object parameter)
            => !estTraitementEnCours;

        private static BusinessResult<bool> Suppression()
        {
            var businessResult = new BusinessResult<bool>();

            var actions = CreerBoutonsConfirm();
            var choixUtilisateur = DialogBox.Confirm(MessageValidationSuppression, actions);
            // Any answer other than Yes skips the deletion and returns the new result unchanged,
            // with Value at its default of false.
            if (choixUtilisateur == Windows.DialogResult.Yes)
            {
                estTraitementEnCours = true;
                try
                {
                    Cursor.Current = Cursors.WaitCursor;
                    // The current dossier is looked up from the shared context on each run, not
                    // once when the command is created.
                    var migration = new SuppressionImmobilisationsWeb(context.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).DossierCourant);
                    var resultUpdate = migration.Execute();

                    businessResult.Merge(resultUpdate);
                    businessResult.Value = true;
                }
                finally
                {
                    estTraitementEnCours = false;
                    Cursor.Current = Cursors.Default;
                }
            }

            return businessResult;
        }

        private static List<DialogButtonDescription> CreerBoutonsConfirm()
        {
            // OK is the default button and Cancel is the second choice offered in the confirmation
            // dialog.
            return new List<DialogButtonDescription>()
                {
                    new DialogButtonDescription()
                    {
                        Button = DialogHostFlags.OK,
                        IsDefault = true
                    },
                    new DialogButtonDescription()
                    {
                        Button = DialogHostFlags.Cancel
                    },
                };
        }
        #endregion

    }
}
