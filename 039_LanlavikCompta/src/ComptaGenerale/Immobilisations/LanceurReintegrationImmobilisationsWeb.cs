/*
 * Runs the web reintegration of fixed assets for the current dossier from a UI command. The
 * command's availability check reads a static flag that Reintegration raises for its whole run and
 * clears in a finally block, so the command reports itself unavailable while a run is in progress.
 * Reintegration asks for a support code, then for a Yes/No confirmation, checks that the dossier
 * can be migrated, executes the reintegration and shows its treatment report. The Executed handler
 * then displays any violations gathered in the returned result.
 */
using System;
using System.Collections.Generic;

using Lanlavik.Compta.ComptaGenerale.Immobilisations;
using Lanlavik.Compta.ComptaGenerale.MigrationsVersWeb.Immobilisations;
using Lanlavik.ComponentModel;
using Lanlavik.Data;
using Lanlavik.Progiciel.Data.Treatment;
using Lanlavik.Progiciel.Windows.Controls;
using Lanlavik.Progiciel.Windows.Controls.Treatment;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Host;
using Lanlavik.Windows.Input;

namespace Lanlavik.Compta.ComptaGenerale.Immobilisations
{
    /// <summary>
    /// Lanceur de la réintégration des immobilisations sur web.
    /// </summary>
    public static class LanceurReintegrationImmobilisationsWeb
    {
        /// <summary>
        /// Shared object context, used only to resolve the current dossier that the reintegration
        /// works on.
        /// </summary>
        static readonly ObjectContext context = new ObjectContext(null);
        
        /// <summary>
        /// Read by the availability check; written only by Reintegration, which sets it before its
        /// prompts and clears it in finally.
        /// </summary>
        private static bool estTraitementEnCours = false;

        /// <summary>
        /// Expression-bodied, so the resource string is looked up again on every access.
        /// </summary>
        private static string MessageValidationReintegration => Lanlavik.ApplicationResources.Instance.GetString("MigrationsVersWeb.MigrationImmobilisationsVersWeb.MessageRelancerMigrationPopup");

        /// <summary>
        /// Créer delegate command dll.
        /// </summary>
        /// <param name="commandOwnerType">Type propriétaire de la commande.</param>
        /// <returns>Delegate command défini en spécifiant une action à exécuter et un contrôle de disponibilité.</returns>
        public static DelegateCommand CreerDelegateCommandLancementReintegrationImmobilisationsWeb(Type commandOwnerType)
        {
            return new DelegateCommand("LancementReintegrationImmobilisationsWebCommandCanExecute", commandOwnerType, LancementReintegrationImmobilisationsWebExecuted, LancementReintegrationImmobilisationsWebCommandCanExecute);
        }

        /// <summary>
        /// Lancement de la réintégration des immobilisations sur web.
        /// </summary>
        /// <param name="parameter">parameter.</param>
        private static void LancementReintegrationImmobilisationsWebExecuted(object parameter)
        {
            // When the user declines the support code or the confirmation, Reintegration returns a
            // result with nothing merged into it.
            UIBusinessResultHelper.ShowViolations(Reintegration(), false);
        }

        /// <summary>
        /// Method for interaction when isEnable is false.
        /// </summary>
        /// <param name="parameter">parameter.</param>
        /// <returns>true if the delegate command should be enable else returns false.</returns>
        private static bool LancementReintegrationImmobilisationsWebCommandCanExecute(object parameter)
        {
            return !estTraitementEnCours;
        }

        private static BusinessResult Reintegration()
        {
            BusinessResult brRetour = new BusinessResult();

            // Contrôle de savCode
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
            // The flag is raised before the support code and confirmation dialogs, so the command
            // stays unavailable while they are open as well.
            estTraitementEnCours = true;
            List<DialogButtonDescription> boutonPopupconfirm = CreerBoutonsConfirm();
            try
            {
                // Every later step is nested under this check, so a refused support code skips the
                // whole reintegration.
                if (SavCodeForm.AskSavCode())
                {
                    //Confirmation de la réintégration
                    if (DialogBox.Confirm(MessageValidationReintegration, boutonPopupconfirm) == DialogResult.Yes)
                    {
                        ReintegrationImmobilisationsWeb reintegrationImmobilisationsWeb = new ReintegrationImmobilisationsWeb(context.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).DossierCourant);
                        
                        // Eligibility is checked before any work; a failure is merged into the
                        // returned result and Execute is never called.
                        BusinessResult brDossierMigrable = reintegrationImmobilisationsWeb.EstDossierMigrable();
                        brRetour.Merge(brDossierMigrable);

                        if (brDossierMigrable.IsSuccess)
                        {
                            // The wait cursor is set again after the dialogs, just before the call
                            // to Execute.
                            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
                            BusinessResult<Lanlavik.Progiciel.Data.Treatment.TreatmentReport> brReintegrerImmobilisationsWeb = reintegrationImmobilisationsWeb.Execute();
                            brRetour.Merge(brReintegrerImmobilisationsWeb);

                            // brRetour holds both the eligibility and the execution results, so
                            // the report is shown only when both succeeded and a report was
                            // returned.
                            if (brRetour.IsSuccess)
                            {
                                //Affichage du détail de l'opération
                                if (brReintegrerImmobilisationsWeb?.Value != null)
                                {
                                    TreatmentDetailForm.ShowDialog(
                                        new TreatmentDetailParameters
                                        {
                                            TreatmentReport = brReintegrerImmobilisationsWeb.Value,
                                        });
                                }
                            }
                        }
                    }
                }
            }
            finally
            {
                // Runs even if an exception escapes, so the cursor and the flag cannot stay stuck
                // and block the command.
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
                estTraitementEnCours = false;
            }

            return brRetour;
        }

        /// <summary>
        /// Yes is marked as the default button and No comes second; only a Yes answer lets the
        /// reintegration go on.
        /// </summary>
        private static List<DialogButtonDescription> CreerBoutonsConfirm()
        {
            return new List<DialogButtonDescription>()
            {
                new DialogButtonDescription()
                {
                    Button = DialogHostFlags.Yes,
                    IsDefault = true
                },
                new DialogButtonDescription()
                {
                    Button = DialogHostFlags.No
                }
            };
        }
    }
}
