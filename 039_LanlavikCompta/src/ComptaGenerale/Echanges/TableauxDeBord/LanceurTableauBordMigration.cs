/*
 * Builds two UI commands that start the dashboard migration on the server, one with a domain-wide
 * scope and one scoped to the current dossier. Both execute handlers follow the same path: the
 * user confirms a warning, a wait status is shown, the CyneBex login and password are loaded, a
 * migration criteria object is built from the default UI context and sent to the migration
 * service, and the merged outcome is shown to the user. The commands share no state; each run
 * starts from a fresh BusinessResult.
 */
using System;
using System.Windows;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.TableauxDeBord;
using Lanlavik.Compta.ComptaGenerale.Common;
using Lanlavik.Compta.Common;
using Lanlavik.Data;
using Lanlavik.Progiciel.Data.Treatment;
using Lanlavik.Progiciel.ServiceModel;
using Lanlavik.Progiciel.Windows.Controls.Treatment;
using Lanlavik.Security;
using Lanlavik.ServiceModel;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Input;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.TableauxDeBord
{
    /// <summary>
    /// Méthodes d'aide pour lancer le traitement de migration des tableaux de bord
    /// </summary>
    public static class LanceurTableauBordMigration
    {
        /// <summary>
        /// Creates the domain-scope command bound to the given owner type; the caller decides where
        /// the returned command is registered.
        /// </summary>
        public static DelegateCommand CreerDelegateCommandMigrationTbbDomaine(Type commandOwnerType)
        {
            // No input gestures are passed, so the command can only be triggered from the UI
            // element it is bound to.
            return new DelegateCommand("MigrationTbbDomaineCommand", commandOwnerType, MigrationTbbDomaineCommandExecuted, MigrationTbbDomaineCommandCanExecute, Array.Empty<IExtendedInputGesture>());
        }

        /// <summary>
        /// Runs the domain-wide migration; the parameter is not used.
        /// </summary>
        private static void MigrationTbbDomaineCommandExecuted(object parameter)
        {
            var businessResult = new BusinessResult();

            // Nothing happens unless the user picks OK; on Cancel the method returns without
            // calling any service.
            if (DialogBox.ShowMessage("ComptaGenerale.Echanges.Plateforme.EchangesFichiers.TableauBordMigration.AvertissementTraitementMigration", MessageBoxButton.OKCancel) == MessageBoxResult.OK)
            {
                TreatmentReport treatmentReport = null;

                // The wait status is paired with the finally block below, so it is turned off even
                // if the credential load or the service call throws.
                Wait.EnableWaitStatus();
                try
                {
                    // The credential lookup reports through its own result, merged here, and hands
                    // the login and password back through out variables for the criteria.
                    businessResult.Merge(CynebexComptaWebServiceHelper.ChargerLoginPasswordCynebex(ServiceProviderHelper<ICParacService>.Instance, EchangeManagerBase.EstVersionPrestataire, ClientContext.Current.AuthenticatedUser.Login, SecureStringHelper.ConvertToString(ClientContext.Current.AuthenticatedUser.ClientPassword), out var loginCyneBexCompta, out var passwordCyneBexCompta));

                    // If loading the credentials failed, the migration is skipped and the report
                    // stays null, so only the violations are shown.
                    if (businessResult.IsSuccess)
                    {
                        // The domain scope is expressed by an empty dossier code and a null
                        // dossier id; only the collaborator and domain come from the context.
                        var criteres = new CriteresMigrationTableauBord
                        {
                            CodeDossier = string.Empty,
                            DossierId = null,
                            CodeCollaborateur = UIContextBase<EntreeComptaUIContext>.DefaultContext.CodeCollaborateur,
                            DomaineId = UIContextBase<EntreeComptaUIContext>.DefaultContext.IdDomaine,
                            PerimetreId = null,
                            LoginCyneBexCompta = loginCyneBexCompta,
                            PasswordCrypteCyneBexCompta = passwordCyneBexCompta,
                            UrlCyneBexCompta = string.Empty
                        };

                        // The service returns a result wrapping a treatment report; its errors are
                        // merged so one check below covers both steps.
                        var businessResultTbb = ServiceProviderHelper<ITableauBordMigrationService>.Instance.TraiterMigrationTableauBord(criteres);

                        businessResult.Merge(businessResultTbb);
                        // The report is kept aside so it can be displayed after the wait status
                        // has been removed.
                        treatmentReport = businessResultTbb.Value;
                    }
                }
                finally
                {
                    // Always runs, so the dialogs below are never shown while the wait status is
                    // still active.
                    Wait.DisableWaitStatus();
                }

                // Errors take precedence: a report is shown only when everything succeeded, and
                // the completion message only when no report was returned.
                if (!businessResult.IsSuccess)
                {
                    UIBusinessResultHelper.ShowViolations(businessResult, false);
                }
                else if (treatmentReport != null)
                {
                    TreatmentDetailForm.ShowDialog(new TreatmentDetailParameters
                    {
                        TreatmentReport = treatmentReport
                    });
                }
                else
                {
                    DialogBox.ShowMessage("ComptaGenerale.Echanges.Plateforme.EchangesFichiers.TableauBordMigration.TraitementMigrationTermine", MessageBoxButton.OK);
                }
            }
        }

        /// <summary>
        /// Always true, so the command is never disabled.
        /// </summary>
        private static bool MigrationTbbDomaineCommandCanExecute(object parameter)
        {
            return true;
        }

        /// <summary>
        /// Creates the dossier-scope command; it differs from the domain one only in its name, its
        /// handlers and the scope of its criteria.
        /// </summary>
        public static DelegateCommand CreerDelegateCommandMigrationTbbDossier(Type commandOwnerType)
        {
            return new DelegateCommand("MigrationTbbDossierCommand", commandOwnerType, MigrationTbbDossierCommandExecuted, MigrationTbbDossierCommandCanExecute, Array.Empty<IExtendedInputGesture>());
        }

        /// <summary>
        /// Same sequence as the domain migration, with its own warning text, limited to the dossier
        /// currently open in the UI context.
        /// </summary>
        private static void MigrationTbbDossierCommandExecuted(object parameter)
        {
            var businessResult = new BusinessResult();

            if (DialogBox.ShowMessage("ComptaGenerale.Echanges.Plateforme.EchangesFichiers.TableauBordMigration.AvertissementTraitementMigrationDossier", MessageBoxButton.OKCancel) == MessageBoxResult.OK)
            {
                TreatmentReport treatmentReport = null;

                Wait.EnableWaitStatus();
                try
                {

                    businessResult.Merge(CynebexComptaWebServiceHelper.ChargerLoginPasswordCynebex(ServiceProviderHelper<ICParacService>.Instance, EchangeManagerBase.EstVersionPrestataire, ClientContext.Current.AuthenticatedUser.Login, SecureStringHelper.ConvertToString(ClientContext.Current.AuthenticatedUser.ClientPassword), out var loginCyneBexCompta, out var passwordCyneBexCompta));

                    if (businessResult.IsSuccess)
                    {
                        // Unlike the domain variant, the dossier code and id are filled from the
                        // current context, which narrows the migration to that dossier.
                        var criteres = new CriteresMigrationTableauBord
                        {
                            CodeDossier = UIContextBase<EntreeComptaUIContext>.DefaultContext.CodeDossier,
                            DossierId = UIContextBase<EntreeComptaUIContext>.DefaultContext.DossierId,
                            DomaineId = UIContextBase<EntreeComptaUIContext>.DefaultContext.IdDomaine,
                            CodeCollaborateur = UIContextBase<EntreeComptaUIContext>.DefaultContext.CodeCollaborateur,
                            PerimetreId = null,
                            LoginCyneBexCompta = loginCyneBexCompta,
                            PasswordCrypteCyneBexCompta = passwordCyneBexCompta,
                            UrlCyneBexCompta = string.Empty
                        };

                        var businessResultTbb = ServiceProviderHelper<ITableauBordMigrationService>.Instance.TraiterMigrationTableauBord(criteres);

                        businessResult.Merge(businessResultTbb);
                        treatmentReport = businessResultTbb.Value;
                    }
                }
                finally
                {
                    Wait.DisableWaitStatus();
                }

                // Same outcome order as the domain command: violations first, then the report,
                // then the plain completion message.
                if (!businessResult.IsSuccess)
                {
                    UIBusinessResultHelper.ShowViolations(businessResult, false);
                }
                else if (treatmentReport != null)
                {
                    TreatmentDetailForm.ShowDialog(new TreatmentDetailParameters
                    {
                        TreatmentReport = treatmentReport
                    });
                }
                else
                {
                    DialogBox.ShowMessage("ComptaGenerale.Echanges.Plateforme.EchangesFichiers.TableauBordMigration.TraitementMigrationTermine", MessageBoxButton.OK);
                }
            }
        }

        /// <summary>
        /// Always true, so this command is never disabled either.
        /// </summary>
        private static bool MigrationTbbDossierCommandCanExecute(object parameter)
        {
            return true;
        }

    }
}
