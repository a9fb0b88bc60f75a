/*
 * Implements the contextual ribbon commands of the loan consultation module: posting and
 * cancelling loan entries and repayment entries, gap control, visa toggling, accounting
 * preferences, the loan chart of accounts and situation dates. Each command pairs a public
 * ViewCommand property, read through GetValue from its registered property, with static Execute
 * and CanExecute handlers that reach the module through e.EntityView. The posting and cancelling
 * handlers share one sequence: require ExerciceSelection and VisaModule, work out whether the
 * selected period is visé, ask ConsultationModuleRules whether the operation is allowed for the
 * visa module's TypePose, then act and refresh with ActualiserConsultation. Most CanExecute
 * handlers disable their command while SaisieOuFiltresEnErreur reports an error.
 */
using Lanlavik.Compta.Common.Interop.Dates;
using Lanlavik.Compta.ComptaGenerale;
using Lanlavik.Compta.ComptaGenerale.Common;
using Lanlavik.Compta.ComptaGenerale.Common.RulesVisuel;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Emprunt.Adaptateurs;
using Lanlavik.Compta.ComptaGenerale.Emprunt.ConsultationEmprunt.EntitiesVisuel;
using Lanlavik.Compta.ComptaGenerale.Emprunt.Interop;
using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Notifications;
using Lanlavik.Compta.ComptaGenerale.Periodes;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
using Lanlavik.Compta.Menus;
using Lanlavik.Data;
using Lanlavik.Rights;
using Lanlavik.ServiceModel;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using static Lanlavik.Windows.DialogBox;
using Lanlavik.Windows.Input;
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows;

namespace Lanlavik.Compta.ComptaGenerale.Emprunt
{
    /// <summary>
    /// Module de consultation de la compta générale emprunt
    /// </summary>
    public partial class ConsultationEmpruntModule : UICustomModule<ConsultationEmpruntConsultationVisuel>, INotificationModule
    {

        #region RubanContextuelPassageEcrituresEmpruntCommand
        /// <summary>
        /// Opens the loan entry posting form. The two null checks throw InvalidOperationException
        /// instead of producing a BusinessResult, so the handler must only be reachable once an
        /// exercise and a visa module are loaded.
        /// </summary>
        private static void RubanContextuelPassageEcrituresEmpruntCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<ConsultationEmpruntModule> e)
        {
            if (e.EntityView.ExerciceSelection == null)
            {
                throw new InvalidOperationException("ExerciceSelection ne doit pas être null");
            }

            if (e.EntityView.VisaModule == null)
            {
                throw new InvalidOperationException("VisaModule ne doit pas être null");
            }

            Periode periode = e.EntityView.PeriodeSelection;
            // The && short-circuit keeps a null period away from EstPeriodeVise; with no selected
            // period the flag is false and the rule check runs as for an unvisé period.
            bool estViseOuSituation = periode != null && PeriodeRules.EstPeriodeVise(periode);
            BusinessResult result = ConsultationModuleRules.VerifierTransfertEcriturePossible(e.EntityView.VisaModule.TypePose, estViseOuSituation);
            // On violations the result is handed to ThrowBusinessResult, and the explicit return
            // guarantees the form is not opened even if that call returns normally.
            if (result.HasViolations())
            {
                e.EntityView.ThrowBusinessResult(result);
                return;
            }

            // The leading true is what separates this command from the repayment one, which passes
            // false to the same form; both pass the global filter's start date, end date and
            // simulation flag. The consultation is refreshed after the modal form closes, whatever
            // the user did in it.
            UIFormProxy<PassageEcrituresEmpruntFormProxy>.Instance.ShowModal(true, e.EntityView.FiltresGlobaux.DateDebut, e.EntityView.FiltresGlobaux.DateFin, e.EntityView.FiltresGlobaux.Simulation);
            e.EntityView.ActualiserConsultation();
        }

        /// <summary>
        /// Posting is allowed only for the active exercise and only when neither the input nor the
        /// filters are in error.
        /// </summary>
        private static void RubanContextuelPassageEcrituresEmpruntCommandProperty_CanExecute(object sender, ViewCommandCanExecuteEventArgs<ConsultationEmpruntModule> e)
        {
            e.CanExecute = !e.EntityView.SaisieOuFiltresEnErreur()
                && e.EntityView.EstExerciceActif;
        }
        #endregion

        #region RubanContextuelAnnulerEcrituresEmpruntCommand
        public ViewCommand RubanContextuelAnnulerEcrituresEmpruntCommand
        {
            get { return GetValue<ViewCommand>(RubanContextuelAnnulerEcrituresEmpruntCommandProperty); }
        }

        /// <summary>
        /// Cancels loan entries. It differs from the posting handler by using
        /// VerifierAnnulationTransfertEcriturePossible for the rule check, and by asking for
        /// confirmation and deleting directly instead of opening a form.
        /// </summary>
        private static void RubanContextuelAnnulerEcrituresEmpruntCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<ConsultationEmpruntModule> e)
        {
            if (e.EntityView.ExerciceSelection == null)
            {
                throw new InvalidOperationException("ExerciceSelection ne doit pas être null");
            }

            if (e.EntityView.VisaModule == null)
            {
                throw new InvalidOperationException("VisaModule ne doit pas être null");
            }

            Periode periode = e.EntityView.PeriodeSelection;
            bool estViseOuSituation = periode != null && PeriodeRules.EstPeriodeVise(periode);
            BusinessResult result = ConsultationModuleRules.VerifierAnnulationTransfertEcriturePossible(e.EntityView.VisaModule.TypePose, estViseOuSituation);
            if (result.HasViolations())
            {
                e.EntityView.ThrowBusinessResult(result);
                return;
            }

            String sMessage = ApplicationResources.Instance.GetString("ComptaGenerale.Emprunt.PassageEcrituresEmpruntForm.ConfirmationSuppression");
            // Any answer other than OK, including closing the dialog, leaves the handler before
            // anything is deleted.
            if (DialogBoxService.Confirm(sMessage, MessageBoxButton.OKCancel) != MessageBoxResult.OK)
            {
                return;
            }

            // Only DateSituation is read from the current dossier context; whether it has a value
            // is passed to the deletion as a flag.
            ContextDossierCourant contextCourant = e.EntityView.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description);

            // Deletion is limited to entries whose provenance is Emprunt, for the dossier and the
            // filter end date, with ComptaGeneraleDossier as the calling module. When
            // CheckBusinessResult returns false the handler stops without refreshing, notifying or
            // showing the success message.
            if (!e.EntityView.CheckBusinessResult(ServiceProviderHelper<IEcritureService>.Instance.SupprimerListeEcritureModule(e.EntityView.DossierId, e.EntityView.FiltresGlobaux.DateFin, null, contextCourant.DateSituation.HasValue, new List<ProvenanceEcriture> { ProvenanceEcriture.Emprunt }, ModuleAppelant.ComptaGeneraleDossier, null)))
            {
                return;
            }

            // Refresh comes first so the consultation reflects the deletion, then
            // NotifierModifEcriture is called; the success text is shown through
            // DialogBox.Warning.
            e.EntityView.ActualiserConsultation();
            e.EntityView.NotifierModifEcriture();
            sMessage = ApplicationResources.Instance.GetString("ComptaGenerale.Emprunt.PassageEcrituresEmpruntForm.SuppressionTermineeAvecSucces");
            DialogBox.Warning(sMessage);
        }

        private static void RubanContextuelAnnulerEcrituresEmpruntCommandProperty_CanExecute(object sender, ViewCommandCanExecuteEventArgs<ConsultationEmpruntModule> e)
        {
            e.CanExecute = !e.EntityView.SaisieOuFiltresEnErreur()
                && e.EntityView.EstExerciceActif;
        }
        #endregion

        #region RubanContextuelSaisieRemboursementsEmpruntCommand
        public ViewCommand RubanContextuelSaisieRemboursementsEmpruntCommand
        {
            get { return GetValue<ViewCommand>(RubanContextuelSaisieRemboursementsEmpruntCommandProperty); }
        }

        /// <summary>
        /// Opens the same posting form in repayment mode. It applies the same preconditions and the
        /// same VerifierTransfertEcriturePossible rule as loan posting, not a rule of its own.
        /// </summary>
        private static void RubanContextuelSaisieRemboursementsEmpruntCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<ConsultationEmpruntModule> e)
        {
            if (e.EntityView.ExerciceSelection == null)
            {
                throw new InvalidOperationException("ExerciceSelection ne doit pas être null");
            }

            if (e.EntityView.VisaModule == null)
            {
                throw new InvalidOperationException("VisaModule ne doit pas être null");
            }

            Periode periode = e.EntityView.PeriodeSelection;
            bool estViseOuSituation = periode != null && PeriodeRules.EstPeriodeVise(periode);
            BusinessResult result = ConsultationModuleRules.VerifierTransfertEcriturePossible(e.EntityView.VisaModule.TypePose, estViseOuSituation);
            if (result.HasViolations())
            {
                e.EntityView.ThrowBusinessResult(result);
                return;
            }

            // false selects repayment mode; for example, with a filter from the first to the last
            // day of the exercise, the form receives those two dates and the simulation flag
            // exactly as the loan posting command does.
            UIFormProxy<PassageEcrituresEmpruntFormProxy>.Instance.ShowModal(false, e.EntityView.FiltresGlobaux.DateDebut, e.EntityView.FiltresGlobaux.DateFin, e.EntityView.FiltresGlobaux.Simulation);
            e.EntityView.ActualiserConsultation();
        }

        /// <summary>
        /// Same availability rule as the other posting and cancelling commands: active exercise and
        /// no input or filter error.
        /// </summary>
        private static void RubanContextuelSaisieRemboursementsEmpruntCommandProperty_CanExecute(object sender, ViewCommandCanExecuteEventArgs<ConsultationEmpruntModule> e)
        {
            e.CanExecute = !e.EntityView.SaisieOuFiltresEnErreur()
                && e.EntityView.EstExerciceActif;
        }
        #endregion

        #region RubanContextuelAnnulerRemboursementsEmpruntCommand
        public ViewCommand RubanContextuelAnnulerRemboursementsEmpruntCommand
        {
            get { return GetValue<ViewCommand>(RubanContextuelAnnulerRemboursementsEmpruntCommandProperty); }
        }

        /// <summary>
        /// Cancels repayment entries with the same confirmation, rule check and deletion call as
        /// loan entry cancellation, changing only the provenance.
        /// </summary>
        private static void RubanContextuelAnnulerRemboursementsEmpruntCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<ConsultationEmpruntModule> e)
        {
            if (e.EntityView.ExerciceSelection == null)
            {
                throw new InvalidOperationException("ExerciceSelection ne doit pas être null");
            }

            if (e.EntityView.VisaModule == null)
            {
                throw new InvalidOperationException("VisaModule ne doit pas être null");
            }

            Periode periode = e.EntityView.PeriodeSelection;
            bool estViseOuSituation = periode != null && PeriodeRules.EstPeriodeVise(periode);
            BusinessResult result = ConsultationModuleRules.VerifierAnnulationTransfertEcriturePossible(e.EntityView.VisaModule.TypePose, estViseOuSituation);
            if (result.HasViolations())
            {
                e.EntityView.ThrowBusinessResult(result);
                return;
            }

            String sMessage = ApplicationResources.Instance.GetString("ComptaGenerale.Emprunt.PassageEcrituresEmpruntForm.ConfirmationSuppression");
            if (DialogBoxService.Confirm(sMessage, MessageBoxButton.OKCancel) != MessageBoxResult.OK)
            {
                return;
            }

            ContextDossierCourant contextCourant = e.EntityView.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description);

            // The provenance list holds only RemboursementEmprunt, so loan entries themselves are
            // untouched by this command.
            if (!e.EntityView.CheckBusinessResult(ServiceProviderHelper<IEcritureService>.Instance.SupprimerListeEcritureModule(e.EntityView.DossierId, e.EntityView.FiltresGlobaux.DateFin, null, contextCourant.DateSituation.HasValue, new List<ProvenanceEcriture> { ProvenanceEcriture.RemboursementEmprunt }, ModuleAppelant.ComptaGeneraleDossier, null)))
            {
                return;
            }

            e.EntityView.ActualiserConsultation();
            e.EntityView.NotifierModifEcriture();
            sMessage = ApplicationResources.Instance.GetString("ComptaGenerale.Emprunt.PassageEcrituresEmpruntForm.SuppressionTermineeAvecSucces");
            DialogBox.Warning(sMessage);
        }

        private static void RubanContextuelAnnulerRemboursementsEmpruntCommandProperty_CanExecute(object sender, ViewCommandCanExecuteEventArgs<ConsultationEmpruntModule> e)
        {
            e.CanExecute = !e.EntityView.SaisieOuFiltresEnErreur()
                && e.EntityView.EstExerciceActif;
        }
        #endregion

        /// <summary>
        /// Evènement demandant à redonner le focus au contrôle d'onglets
        /// </summary>
        public event EventHandler EventRedonneFocusTabControl;
        /// <summary>
        /// Evènement gérant le changement d'onglet
        /// </summary>
        public event EventHandler EventChangementOngletTabControl;

        #region RubanContextuelControlesEcartsEmpruntCommand
        public ViewCommand RubanContextuelControlesEcartsEmpruntCommand
        {
            get { return GetValue<ViewCommand>(RubanContextuelControlesEcartsEmpruntCommandProperty); }
        }

        /// <summary>
        /// Opens the gap control edition. DetermineDatesControleDesEcarts derives the date interval
        /// from the exercise data provider and the filter dates and reports problems through the
        /// out result, which drives the branch below.
        /// </summary>
        private static void RubanContextuelControlesEcartsEmpruntCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<ConsultationEmpruntModule> e)
        {
            IntervalDate dates = ConsultationModuleRulesVisuel.DetermineDatesControleDesEcarts(e.EntityView.Adaptateur.ExerciceDataProvider, e.EntityView.FiltresGlobaux.DateDebut, e.EntityView.FiltresGlobaux.DateFin, e.EntityView, out BusinessResult result);
            if (BusinessResultHelperCompta.IsSuccess(result))
            {
                // The interval computed above, not the raw filter dates, becomes Date1 and Date2
                // of the parameter.
                ParametresControleEcartEmpruntContratInteropEntity parametre = new ParametresControleEcartEmpruntContratInteropEntity();
                parametre.IntervalleDates = new IntervalleDatesInterop();
                parametre.IntervalleDates.Date1 = dates.DateDebut;
                parametre.IntervalleDates.Date2 = dates.DateFin;

                // The period whose end date matches the filter end date is loaded, and its result
                // is merged into the date result so that CheckBusinessResult reports both
                // together; the edition runs only if the merged result succeeds.
                BusinessResult<Periodes.Periode> resultPeriode = e.EntityView.InstanceFor<PeriodeDataProvider>(PeriodeDataProvider.Description).ChargerPeriodeParDtFin(e.EntityView.DossierId, e.EntityView.FiltresGlobaux.DateFin);
                result.Merge(resultPeriode);
                e.EntityView.CheckBusinessResult(result);
                if (result.IsSuccess)
                {
                    // IdSituationP is set only when a period was found and it is a situation;
                    // otherwise it keeps its default and the edition receives no situation id.
                    if (resultPeriode.Value != null && resultPeriode.Value.EstSituation)
                    {
                        parametre.IdSituationP = resultPeriode.Value.Id;
                    }
                    CommandMenuManager.EditionCtrleEcartEmpruntCommand.Execute(parametre);
                    // The focus event is raised only when it has subscribers, with a null sender
                    // and null arguments.
                    if (e.EntityView.EventRedonneFocusTabControl != null)
                    {
                        e.EntityView.EventRedonneFocusTabControl(null, null);
                    }
                }
            }
            else
            {
                // Reached when the date determination fails; the period is then never loaded and
                // no edition is opened.
                e.EntityView.ThrowBusinessResult(result);
                return;
            }
        }

        /// <summary>
        /// Unlike posting and cancelling, gap control does not require the active exercise, only
        /// valid input and filters.
        /// </summary>
        private static void RubanContextuelControlesEcartsEmpruntCommandProperty_CanExecute(object sender, ViewCommandCanExecuteEventArgs<ConsultationEmpruntModule> e)
        {
            e.CanExecute = !e.EntityView.SaisieOuFiltresEnErreur();
        }
        #endregion

        #region RubanContextuelViserDeviserModuleCommand
        public ViewCommand RubanContextuelViserDeviserModuleCommand
        {
            get { return GetValue<ViewCommand>(RubanContextuelViserDeviserModuleCommandProperty); }
        }

        private static void RubanContextuelViserDeviserModuleCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<ConsultationEmpruntModule> e)
        {
            // All visa logic lives in ViserDeviserModule; this handler only forwards to it.
            e.EntityView.ViserDeviserModule();
        }

        private static void RubanContextuelViserDeviserModuleCommandProperty_CanExecute(object sender, ViewCommandCanExecuteEventArgs<ConsultationEmpruntModule> e)
        {
            // Availability follows CommandMenuManager.PreferenceCommand's CanExecute combined with
            // the absence of input or filter errors.
            e.CanExecute = CommandMenuManager.PreferenceCommand.CanExecute(null)
                && !e.EntityView.SaisieOuFiltresEnErreur();
        }
        #endregion

        #region RubanContextuelPreferencesComptaCommand
        public ViewCommand RubanContextuelPreferencesComptaCommand
        {
            get { return GetValue<ViewCommand>(RubanContextuelPreferencesComptaCommandProperty); }
        }

        private static void RubanContextuelPreferencesComptaCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<ConsultationEmpruntModule> e)
        {
            // The global preferences command runs only if it accepts the same parameter. The
            // refresh and the two property change notifications happen in both cases, so bindings
            // on DroitPassageEcriture and DroitPassageEcritureRemboursement are re-read after any
            // change made in the preferences.
            if (CommandMenuManager.PreferencesComptaCommand.CanExecute(e.Parameter))
                CommandMenuManager.PreferencesComptaCommand.Execute(e.Parameter);

            e.EntityView.ActualiserConsultation();
            e.EntityView.RaisePropertyChanged(nameof(e.EntityView.DroitPassageEcriture));
            e.EntityView.RaisePropertyChanged(nameof(e.EntityView.DroitPassageEcritureRemboursement));
        }

        private static void RubanContextuelPreferencesComptaCommandProperty_CanExecute(object sender, ViewCommandCanExecuteEventArgs<ConsultationEmpruntModule> e)
        {
            // This is the one shown command that stays available while input or filters are in
            // error; it depends only on the global command.
            e.CanExecute = CommandMenuManager.PreferencesComptaCommand.CanExecute(null);
        }
        #endregion

        #region RubanContextuelPlanComptableEmpruntCommand
        public ViewCommand RubanContextuelPlanComptableEmpruntCommand
        {
            get { return GetValue<ViewCommand>(RubanContextuelPlanComptableEmpruntCommandProperty); }
        }

        private static void RubanContextuelPlanComptableEmpruntCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<ConsultationEmpruntModule> e)
        {
            // Forwards to the global loan chart of accounts command with a null parameter,
            // matching the null used in its CanExecute check.
            CommandMenuManager.PlanComptableEmpruntCommand.Execute(null);
        }

        private static void RubanContextuelPlanComptableEmpruntCommandProperty_CanExecute(object sender, ViewCommandCanExecuteEventArgs<ConsultationEmpruntModule> e)
        {
            e.CanExecute = CommandMenuManager.PlanComptableEmpruntCommand.CanExecute(null)
                && !e.EntityView.SaisieOuFiltresEnErreur();
        }
        #endregion

        #region RubanContextuelSaisieDatesSituationsCommand
        /// <summary>
        /// Only the getter of this command is declared here; its Execute and CanExecute handlers
        /// are not part of this file.
        /// </summary>
        public ViewCommand RubanContextuelSaisieDatesSituationsCommand
        {
            get { return GetValue<ViewCommand>(RubanContextuelSaisieDatesSituationsCommandProperty); }
        }
        #endregion

    }
}
