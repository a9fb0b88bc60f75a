/*
 * Drives the FEC export entry dialog: a new item is added on initialisation, and Save validates
 * the directory, builds an export manager through the manual factory, stores the directory in
 * manual or automatic mode, then runs the export. The export runs in up to two passes: the first
 * may return questions, the user answers them in warning boxes that write flags into a shared
 * ExportFichierFECParam, and the second pass receives those answers. Errors from every step are
 * merged into one BusinessResult. Save reports success only when there is no error and the user
 * did not abandon.
 */
using Lanlavik.Compta.Common;
using Lanlavik.Compta.Common.ApplicationParametree.Commun;
using Lanlavik.Compta.Common.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
using Lanlavik.Compta.ComptaGenerale.Transverses.Droits;
using Lanlavik.Compta.ComptaGenerale.Echanges.FichierEcrituresComptables.UIRules;
using Lanlavik.Data;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using System;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Windows;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.FichierEcrituresComptables
{
    /// <summary>
    /// Module gérant la vue relative à l'export du fichier FEC.
    /// </summary>
    public class SaisieExportFichierFECModule : UIItemModule<ExportFichierFECUI, ExportFichierFECUIView>
    {
        /// <summary>
        /// Initialise une nouvelle instance de la classe <see cref="SaisieExportFichierFECModule"/>.
        /// </summary>
        public SaisieExportFichierFECModule()
        {
            // Both handlers are attached in the constructor, so they are already in place when
            // OnInitialized calls Manager.Add.
            ExportFichierFECUIView.ExportFichierFECUIViewInstance.SetDefaultValues += ExportFichierFECUIViewInstance_SetDefaultValues;
            Manager.SaveExecuted += Manager_SaveExecuted;
        }

        /// <inheritdoc/>
        public override void OnInitialized()
        {
            base.OnInitialized();

            // The dialog always starts on a newly added item rather than a loaded one.
            Manager.Add();
        }

        /// <summary>
        /// Définit si l'on peut sauvegarder.
        /// </summary>
        /// <param name="sender">Parameter non utilisé.</param>
        /// <param name="e">Le paramètre.</param>
        private void ExportFichierFECUIViewInstance_SetDefaultValues(object sender, Lanlavik.Windows.Data.PropertyDescription.EntityInstancePropertySetDefaultValuesEventArgs<ExportFichierFECUI, ExportFichierFECUIView> e)
        {
            // Every instance is marked recordable, with no condition on its content.
            e.IsRecordable = true;
        }

        /// <summary>
        /// Gère le clic sur le bouton "Enregistrer".
        /// </summary>
        /// <param name="sender">Parameter non utilisé.</param>
        /// <param name="e">L'instance de l'evenement.</param>
        private void Manager_SaveExecuted(object sender, ExecutedEventArgs e)
        {
            BusinessResult businessResult = new BusinessResult();

            bool traitementAbandonne = false;

            // A blank or whitespace-only directory stops processing before any manager is built,
            // and the error is attached to the Repertoire property.
            if (string.IsNullOrWhiteSpace(CurrentItem.Repertoire))
            {
                businessResult.AddError(() => this.CurrentItem.Repertoire, COBusinessErrorKinds.DonneeIncorrecte,
                                        ApplicationResources.Instance.GetString(ExportFichierFECUIRules.ObtenirResourceSaisieExportFichierFECForm("RepertoireNonRenseigne")));
            }

            if (businessResult.IsSuccess)
            {
                // The manual factory is used whatever the running mode. The collaborator code from
                // the UI context feeds the joker interpreter that the factory builds.
                BusinessResult<IManagerExportFEC> businessResultManagerExport = new FabriqueManagerExportFECManuel().DonnerManagerExport(CurrentItem.DossierId, CurrentItem.ExerciceCourant.Id, EntreeComptaUIContext.DefaultContext.CodeCollaborateur);

                businessResult.Merge(businessResultManagerExport);

                if (businessResult.IsSuccess)
                {
                    // The directory is stored only in these two modes. If storing it fails, the
                    // export is not started.
                    if (Lanlavik.Compta.Common.ApplicationHelper.ModeFonctionnement == Lanlavik.Compta.Common.Enumerations.ModeFonctionnementApplication.TraitementManuel
                                                                         || Lanlavik.Compta.Common.ApplicationHelper.ModeFonctionnement == Lanlavik.Compta.Common.Enumerations.ModeFonctionnementApplication.TraitementAutomatique)
                    {
                        // Si vient du Poste, on enregistre le répertoire dans les préférences de l'export FEC
                        businessResult.Merge(EnregistrerRepertoire(businessResultManagerExport.Value));
                    }

                    if(businessResult.IsSuccess)
                    {
                        // Value reports whether the user abandoned, not whether the export worked;
                        // errors come through the merged result.
                        var lancerTraitementFecResult = LancerTraitementFEC(businessResultManagerExport.Value);

                        businessResult.Merge(lancerTraitementFecResult);

                        traitementAbandonne = lancerTraitementFecResult.Value;
                    }
                }
            }

            // Either an error or an abandon makes Success false. For example, answering No to a
            // question adds no error but still gives Success false.
            e.Success = (CheckBusinessResult(businessResult)) && !traitementAbandonne;
        }


        private BusinessResult EnregistrerRepertoire(IManagerExportFEC managerExportFEC)
        {
            BusinessResult businessResult = new BusinessResult();

            // A null manager leaves the result empty and successful, so nothing is stored.
            if (managerExportFEC != null)
            {
                BusinessResult<string> businessResultRepertoireExportFEC = managerExportFEC.FournirRepertoireExport();
                businessResult.Merge(businessResultRepertoireExportFEC);

                if (businessResult.IsSuccess)
                {
                    // string.Compare here is case-sensitive. For example, with "C:\Export\" stored
                    // and "C:\Export" entered, the values differ, so a separator is appended and
                    // "C:\Export\" is saved; entering "C:\Export\" again saves nothing.
                    if (string.Compare(CurrentItem.Repertoire, businessResultRepertoireExportFEC.Value) != 0
                        || (CurrentItem.Repertoire.EndsWith(Path.DirectorySeparatorChar.ToString(), StringComparison.OrdinalIgnoreCase) == false))
                    {
                        if (CurrentItem.Repertoire.EndsWith(Path.DirectorySeparatorChar.ToString(), StringComparison.OrdinalIgnoreCase) == false)
                        {
                            // The separator is written onto the item itself, so the saved value
                            // and the later export parameter both carry it.
                            CurrentItem.SetValueWithoutEdit(ExportFichierFECUIView.RepertoireProperty, CurrentItem.Repertoire + Path.DirectorySeparatorChar.ToString());
                        }

                        businessResult.Merge(managerExportFEC.EnregistrerRepertoireExport(CurrentItem.Repertoire));
                    }
                }
            }

            return businessResult;
        }

        private static bool TraiterAbandonReponseAbsenceANDeTransfertSolde(ExportFichierFECParam param)
        {
            bool traitementAbandonne = false;

            // Only an explicit Yes records the answer on param and lets processing continue; any
            // other result abandons.
            if (DialogBox.Warning(ApplicationResources.Instance.GetString(ExportFichierFECUIRules.ObtenirResourceSaisieExportFichierFECForm("MsgAbsenceAN")), MessageBoxButton.YesNo, MessageBoxResult.No) == MessageBoxResult.No)
            {
                traitementAbandonne = true;
            }
            else
            {
                param.ReponseAbsenceANDeTransfertSolde = true;
            }

            return traitementAbandonne;
        }

        private static bool TraiterAbandonReponsePresenceANNonValide(ExportFichierFECParam param)
        {
            bool traitementAbandonne = false;

            // The same pattern as the previous question applies here: Yes sets
            // ReponsePresenceANNonValide, anything else abandons.
            if (DialogBox.Warning(ApplicationResources.Instance.GetString(ExportFichierFECUIRules.ObtenirResourceSaisieExportFichierFECForm("MsgPresenceANNonValide")), MessageBoxButton.YesNo, MessageBoxResult.No) == MessageBoxResult.No)
            {
                traitementAbandonne = true;
            }
            else
            {
                param.ReponsePresenceANNonValide = true;
            }

            return traitementAbandonne;
        }

        private bool TraiterAbandonReponsePresenceEcritureNonValidee(ExportFichierFECParam param)
        {
            bool traitementAbandonne = false;

            if (DialogBox.Warning(ApplicationResources.Instance.GetString(ExportFichierFECUIRules.ObtenirResourceSaisieExportFichierFECForm("MsgEcritureNonValidee")), MessageBoxButton.YesNo, MessageBoxResult.No) == MessageBoxResult.No)
            {
                traitementAbandonne = true;

                // After a refusal, the validation screen is offered only to users holding the
                // ValidationEcritures right. Processing stays abandoned whether or not that screen
                // is opened.
                if (ManagerDroitsCompta.Droit(IdentifiantsFonctionnalites.Composites.ValidationEcritures) && DialogBox.Warning(ApplicationResources.Instance.GetString(ExportFichierFECUIRules.ObtenirResourceSaisieExportFichierFECForm("MsgAccesValidationEcriture")), MessageBoxButton.YesNo, MessageBoxResult.No) == MessageBoxResult.Yes)
                {
                    // On appelle le formulaire d'arrêté et validation des écritures.
                    ParametreVerrouillageMouvementsEtValidationEcritures parametre = new ParametreVerrouillageMouvementsEtValidationEcritures()
                    {
                        DossierId = CurrentItem.DossierId,
                        ExerciceId = CurrentItem.ExerciceCourant.Id,
                        AppelValidationEcritures = true,
                    };

                    // On protège l'appel en mode single instance.
                    UIFormProxy<ArreteEtValidationEcrituresFormProxy>.Instance.ShowDialog(parametre);
                }
            }
            else
            {
                // Yes records the answer on param, which the second export pass receives.
                param.ReponsePresenceEcritureNonValidee = true;
            }

            return traitementAbandonne;
        }

        private BusinessResult<bool> LancerTraitementFEC(IManagerExportFEC managerExportFEC)
        {
            BusinessResult<bool> businessResult = new BusinessResult<bool>();
            // False means not abandoned. It stays false when the first pass fails or returns no
            // questions.
            businessResult.Value = false;
            BusinessResult<ExportFichierFECQuestion> exportFichierFECBusinessResult;

            // DtDebut and DtFin are read through .Value, so both dates must be set here. The same
            // param object is passed to both passes.
            ExportFichierFECParam param = new ExportFichierFECParam
            {
                DossierId = CurrentItem.DossierId,
                ExerciceId = CurrentItem.ExerciceCourant.Id,
                DtDebut = CurrentItem.DtDebut.Value,
                DtFin = CurrentItem.DtFin.Value,
                RepertoireExport = CurrentItem.Repertoire
            };

            Wait.EnableWaitStatus();
            // The finally block clears the wait status even if the export throws.
            try
            {
                exportFichierFECBusinessResult = ExportFichierFECUIRules.ExporterFichierFEC(param, true, managerExportFEC);

                businessResult.Merge(exportFichierFECBusinessResult);
            }
            finally
            {
                Wait.DisableWaitStatus();
            }

            // A null Value from the first pass means there is nothing to ask, so neither the
            // second pass nor the completion message runs.
            if (businessResult.IsSuccess && (exportFichierFECBusinessResult.Value != null))
            {
                businessResult.Value = TraiterReponsesPourFEC(param, exportFichierFECBusinessResult.Value);

                if (!businessResult.Value)
                {
                    Wait.EnableWaitStatus();
                    try
                    {
                        // The second pass runs with false and carries the answers written into
                        // param.
                        exportFichierFECBusinessResult = ExportFichierFECUIRules.ExporterFichierFEC(param, false, managerExportFEC);

                        businessResult.Merge(exportFichierFECBusinessResult);
                    }
                    finally
                    {
                        Wait.DisableWaitStatus();
                    }


                    if (businessResult.IsSuccess)
                    {
                        // After the answers were given, any question still returned is reported as
                        // a processing error instead of being asked again.
                        if (exportFichierFECBusinessResult.Value != null)
                        {
                            businessResult.AddError(COBusinessErrorKinds.DonneeIncorrecte, ExportFichierFECUIRules.ObtenirResourceSaisieExportFichierFECForm("ErreurTraitement"));
                        }
                        else
                        {
                            // The completion message is shown only on this path.
                            DialogBox.ShowMessage(ExportFichierFECUIRules.ObtenirResourceSaisieExportFichierFECForm("MsgTraitementTermine"));
                        }
                    }
                }
            }

            return businessResult;
        }

        private bool TraiterReponsesPourFEC(ExportFichierFECParam param, ExportFichierFECQuestion questions)
        {
            bool traitementAbandonne = false;

            // Questions are asked in a fixed order and stop at the first refusal. For example, Yes
            // to the missing opening entries question then No to the non-validated opening entries
            // question abandons without asking about non-validated entries.
            if (questions.QuestionAbsenceANDeTransfertSolde)
            {
                traitementAbandonne = TraiterAbandonReponseAbsenceANDeTransfertSolde(param);
            }

            if (!traitementAbandonne && questions.QuestionPresenceANNonValide)
            {
                traitementAbandonne = TraiterAbandonReponsePresenceANNonValide(param);
            }

            if (!traitementAbandonne && questions.QuestionPresenceEcritureNonValidee)
            {
                traitementAbandonne = TraiterAbandonReponsePresenceEcritureNonValidee(param);
            }

            return traitementAbandonne;
        }
    }
}
