/*
 * Collects the settings for duplicating an activity split from a context into an edit entity,
 * then, on save, checks them and asks the activity service to do the duplication. The constructor
 * hooks the save handler. InitialiserContexte fills CurrentEntity from the context's
 * InfoDuplicationDecoupe. On save the handler runs these steps in order: an optional confirmation,
 * loading the folder's fiscal years, required-field checks, an optional carry-over question, and
 * finally the service call. The final result decides e.Success.
 */
using System;
using System.Globalization;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.Common.Contextes;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
using Lanlavik.Data;
using Lanlavik.ServiceModel;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages
{
    public class SaisieDuplicationDecoupeModule : UIItemModule<DuplicationDecoupeUI, SaisieDuplicationDecoupe.DuplicationDecoupeUIView>, IContexteInitialiseur<ContexteSaisieDuplicationDecoupe>
    {
        public SaisieDuplicationDecoupeModule()
        {
            // Every save of this module goes through Manager_SaveExecuted, which sets e.Success
            // itself.
            Manager.SaveExecuted += Manager_SaveExecuted;
        }

        public void InitialiserContexte(ContexteSaisieDuplicationDecoupe contexte)
        {
            // A null context leaves CurrentEntity unchanged.
            if (contexte != null)
            {
                // The mask's Code and Decoupe go into a new CodeActivite, so the entity does not
                // share the context's mask object.
                var codeActivite = new CodeActivite
                {
                    Code = contexte.Parametre.InfoDuplicationDecoupe.MasqueActivite.Code,
                    Decoupe = contexte.Parametre.InfoDuplicationDecoupe.MasqueActivite.Decoupe
                };
                var newEntity = new DuplicationDecoupeUI
                {
                    AnaAxeId = contexte.Parametre.InfoDuplicationDecoupe.AnaAxeId,
                    DossierId = contexte.Parametre.InfoDuplicationDecoupe.DossierId,
                    ExerciceId = contexte.Parametre.InfoDuplicationDecoupe.ExerciceId,
                    Decoupe = contexte.Parametre.InfoDuplicationDecoupe.Decoupe,
                    EstRepriseValeurQte = contexte.Parametre.InfoDuplicationDecoupe.EstRepriseValeurQte,
                    MasqueActivite = codeActivite
                };

                CurrentEntity = newEntity;
            }
        }

        void Manager_SaveExecuted(object sender, ExecutedEventArgs e)
        {
            var result = new BusinessResult();
            var reportExoSuivant = false;

            // An empty split on the activity mask needs the user's consent. Answering No cancels
            // the save before any loading or service call.
            if (String.IsNullOrEmpty(CurrentItem.MasqueActivite.Decoupe))
            {
                if (
                    DialogBox.ShowMessage(
                        String.Format(CultureInfo.CurrentUICulture,
                        ApplicationResources.Instance.GetString(
                            "ComptaGenerale.ComptaGenerale.Analytiques.Parametrages.SaisieDuplicationDecoupeForm.ConfirmDupliqueSansDecoupe"),
                        CurrentItem.Decoupe),
                        System.Windows.MessageBoxButton.YesNo) == System.Windows.MessageBoxResult.No)
                {
                    e.Success = false;
                }
            }

            // This whole block is skipped when the user declined, so e.Success stays false.
            if (e.Success)
            {
                var busResult = DataProviderExercice.ChargerListeExercice(CurrentEntity.DossierId);
                result.Merge(busResult);
                if (result.IsSuccess)
                {
                    // The mask code is checked first. The new-split check below only runs if no
                    // error is present yet, so at most one of these two errors is added.
                    if (String.IsNullOrEmpty(CurrentItem.MasqueActivite.Code))
                        result.AddError(() => CurrentItem.MasqueActivite.CodeFusion,
                            BusinessErrorKindsCompta.Analytique.Parametrages.Activites.ActiviteMasqueAbsent,
                            BusinessErrorResCompta.Analytique.Parametrages.Activites.ActiviteMasqueAbsent);

                    if (result.IsSuccess && String.IsNullOrEmpty(CurrentItem.Decoupe))
                        result.AddError(() => CurrentItem.Decoupe,
                            BusinessErrorKindsCompta.Analytique.Parametrages.Activites.NouvelleDecoupeAbsente,
                            BusinessErrorResCompta.Analytique.Parametrages.Activites.NouvelleDecoupeAbsente);

                    var exercices = busResult.Value;
                    // This question is asked whenever EstExerciceAvecN1 holds for the current
                    // year, even after a validation error was just added. The answer only matters
                    // if the service is called.
                    if (ActiviteRules.EstExerciceAvecN1(CurrentEntity.ExerciceId, exercices))
                    {
                        reportExoSuivant = DialogBox.ShowMessage(
                        ApplicationResources.Instance.GetString(
                            "ComptaGenerale.ComptaGenerale.Analytiques.Parametrages.SaisieDuplicationDecoupeForm.QuestionReportExoSuivant"),
                        System.Windows.MessageBoxButton.YesNo) == System.Windows.MessageBoxResult.Yes;
                    }

                    if (result.IsSuccess)
                    {
                        // This assignment replaces result with the service's result, so the
                        // earlier merged loading result is no longer kept.
                        result = ServiceProviderHelper<IActiviteService>.Instance.DupliquerDecoupe(CurrentEntity.DossierId, CurrentEntity.ExerciceId, CurrentEntity.AnaAxeId, CurrentEntity.MasqueActivite, CurrentEntity.Decoupe, CurrentEntity.EstRepriseValeurQte, reportExoSuivant);
                    }
                }

                // If the years failed to load, result holds those loading errors.
                // CheckBusinessResult's return value decides whether the save counts as done.
                e.Success = CheckBusinessResult(result);
            }
        }

        private ExerciceDataProvider DataProviderExercice
        {
            // The provider is fetched through InstanceFor on every access, not cached in a field.
            get { return InstanceFor<ExerciceDataProvider>(ExerciceDataProvider.Description); }
        }
    }
}
