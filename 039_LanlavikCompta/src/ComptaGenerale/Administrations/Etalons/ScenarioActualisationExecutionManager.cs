/*
 * Refreshes accounting files (dossiers) by applying update scenarios to their financial years,
 * either on demand for one scenario or automatically for every scenario that a service lists for
 * the current domain's perimeter. Each public static entry point builds a private instance, runs
 * the work under a wait indicator, and then shows the resulting treatment reports. The automatic
 * path goes from the perimeter to scenarios and their dossiers, then to one dossier, then to its
 * selected years, and finally to one year. Each step merges its sub-results into its own
 * BusinessResult and stops at the first failure. One report per dossier is built up year by year
 * and then saved through the scenario service.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Lanlavik.Data;
using Lanlavik.Windows;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.Common.Enumerations;
using Lanlavik.ServiceModel;
using Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers;
using Lanlavik.Compta.ComptaGenerale.Periodes.Enumerations;
using Lanlavik.CFGIP.Common;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.Etalons
{
    /// <summary>
    /// Instances can only be created by the two static methods, because the constructor is private;
    /// they carry the dossier id, domain id and object context that the instance methods share.
    /// </summary>
    public class ScenarioActualisationExecutionManager
    {
        /// <summary>
        /// All four provider properties below resolve their instances through this context, so they
        /// depend on whichever context the constructor received.
        /// </summary>
        private Lanlavik.ComponentModel.ObjectContext _contexte;
        private Guid DossierId { get; set; }
        /// <summary>
        /// Taken from the current client context at construction time; it is used for the perimeter
        /// lookup, for loading the years and for saving reports.
        /// </summary>
        private int DomainId { get; set; }
        /// <summary>
        /// Evaluated on each read through InstanceFor on _contexte rather than stored in a field.
        /// </summary>
        private DossierDataProvider DossierDataProvider { get { return _contexte.InstanceFor<DossierDataProvider>(DossierDataProvider.Description); } }
        private DossierEtalonDataProvider DossierEtalonDataProvider { get { return _contexte.InstanceFor<DossierEtalonDataProvider>(DossierEtalonDataProvider.Description); } }
        private CFGIP.Common.PerimetreDataProvider PerimetreDataProvider { get { return _contexte.InstanceFor<CFGIP.Common.PerimetreDataProvider>(PerimetreDataProvider.DefaultDescription); } }
        private ContextDossierCourant ContextDossierCourant { get { return _contexte.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description); } }

        /// <summary>
        /// The dossierId is kept for the automatic run, which passes it to the service that lists
        /// the dossiers to process.
        /// </summary>
        private ScenarioActualisationExecutionManager(Guid dossierId, Lanlavik.ComponentModel.ObjectContext objectContext)
        {
            _contexte = objectContext;
            this.DossierId = dossierId;
            this.DomainId = Lanlavik.Progiciel.ServiceModel.ClientContext.Current.DomainId;
        }

        /// <summary>
        /// Returns a success flag in the result status, and in Value whether at least one report
        /// was produced; the reports are displayed before returning.
        /// </summary>
        public static Lanlavik.Data.BusinessResult<bool> ActualiserAutomatiquement(Guid dossierId)
        {
            Lanlavik.Data.BusinessResult<bool> result = new Lanlavik.Data.BusinessResult<bool>();
            List<Lanlavik.Progiciel.Data.Treatment.TreatmentReport> treatmentReports = null;
            // A new ObjectContext built with null is used here, unlike ActualiserScenario, which
            // reuses the caller's context.
            ScenarioActualisationExecutionManager uiObject = new ScenarioActualisationExecutionManager(dossierId, new Lanlavik.ComponentModel.ObjectContext(null));

            // The wait status is switched off in finally, so it is cleared even if the run throws;
            // the report window opens only afterwards.
            Lanlavik.Wait.EnableWaitStatus();
            try
            {
                Lanlavik.Data.BusinessResult<List<Lanlavik.Progiciel.Data.Treatment.TreatmentReport>> actualiserAutomatiquementResult = uiObject.ActualiserAutomatiquement();
                result.Merge(actualiserAutomatiquementResult);
                // On failure, treatmentReports stays null, so no window is shown and Value ends up
                // false.
                if (result.IsSuccess)
                    treatmentReports = actualiserAutomatiquementResult.Value;
            }
            finally
            {
                Lanlavik.Wait.DisableWaitStatus();
            }

            // Affichage du résultat (le cas échéant)
            if (result.IsSuccess && !EnumerableHelper.IsNullOrEmpty(treatmentReports))
            {
                // The title is read from application resources, and the whole list of reports is
                // shown in a single list window.
                string titre = ApplicationResources.Instance.GetString("ComptaGenerale.Administrations.Etalons.ScenarioActualisationExecution.FenetreRapportTitre");
                Windows.UIFormProxy<Lanlavik.Compta.Common.LibrairiesTechniques.RapportsTraitements.ListeRapportTraitementFormProxy>.Instance.AfficherListeRapports(titre, treatmentReports);
            }

            // Value is false when the run failed, when no perimeter or no dossiers were found, or
            // when every dossier was skipped as already played; for example, three dossiers all
            // skipped give an empty list and false.
            result.Value = !EnumerableHelper.IsNullOrEmpty(treatmentReports);
            return result;
        }

        /// <summary>
        /// Applies a single given scenario to one dossier, without the already-played check or the
        /// progress gauge used by the automatic run, and then shows its report in a dialog.
        /// </summary>
        public static Lanlavik.Data.BusinessResult ActualiserScenario(Guid dossierId, ScenarioActualisation scenario, Lanlavik.ComponentModel.IObjectProviderOwner objectProviderOwner)
		{
            Lanlavik.Data.BusinessResult result = new Lanlavik.Data.BusinessResult();
            Lanlavik.Progiciel.Data.Treatment.TreatmentReport treatmentReport = null;
            // The caller's context is reused, so DossierDataProvider is resolved from it.
            ScenarioActualisationExecutionManager uiObject = new ScenarioActualisationExecutionManager(dossierId, objectProviderOwner.Context);

            Lanlavik.Wait.EnableWaitStatus();
            try
            {
                // The dossier must load successfully before the scenario is applied; a loading
                // error ends the call with that error merged in.
                Lanlavik.Data.BusinessResult<Dossier> chargerDossierResult = uiObject.DossierDataProvider.ChargerDossierCourant(dossierId);
                result.Merge(chargerDossierResult);
                if (result.IsSuccess)
                {
                    // Goes straight to the per-dossier overload, which selects the years, applies
                    // the scenario and saves the report.
                    Lanlavik.Data.BusinessResult<Lanlavik.Progiciel.Data.Treatment.TreatmentReport> actualiserResult = uiObject.Actualiser(scenario, chargerDossierResult.Value);
                    result.Merge(actualiserResult);
                    if (result.IsSuccess)
                        treatmentReport = actualiserResult.Value;
                }
            }
            finally
            {
                Lanlavik.Wait.DisableWaitStatus();
            }

            if (result.IsSuccess && treatmentReport != null)
            {
                // Runs after the wait status has been cleared; it is skipped when there is no
                // report, for example when no year was selected and the standard dossier could not
                // be loaded.
                Lanlavik.Progiciel.Windows.Controls.Treatment.TreatmentDetailForm.ShowDialog(new Lanlavik.Progiciel.Data.Treatment.TreatmentDetailParameters { TreatmentReport = treatmentReport });
            }

            return result;
		}

        /// <summary>
        /// Exécution de l'actualisation automatique des scénarios des dossiers
        /// </summary>
        /// <returns>Indique si le traitement a réussi ou pas</returns>
        private BusinessResult<List<Lanlavik.Progiciel.Data.Treatment.TreatmentReport>> ActualiserAutomatiquement()
        {
            // Value is only assigned at the end on success; every early exit leaves it unset, and
            // the static caller treats that as no reports.
            BusinessResult<List<Lanlavik.Progiciel.Data.Treatment.TreatmentReport>> result = new BusinessResult<List<Lanlavik.Progiciel.Data.Treatment.TreatmentReport>>();
            List<Lanlavik.Progiciel.Data.Treatment.TreatmentReport> treatmentReports = new List<Lanlavik.Progiciel.Data.Treatment.TreatmentReport>();

            // 1. Récupérer le périmètre ayant comme domaine le domaine courant
            BusinessResult<Perimetre> domainePerimetreResult = PerimetreDataProvider.DonnerPerimetreParDomaineId(this.DomainId);
            // If the perimeter lookup fails, the error stays in result and nothing else runs.
            result.Merge(domainePerimetreResult);

            // A domain without a perimeter is not an error: the method returns successfully with
            // no list.
            if (result.IsSuccess && domainePerimetreResult.Value != null)
            {
                // 2. Charger la liste des dossiers à traiter
                BusinessResult<Dictionary<ScenarioActualisation, List<Dossier>>> dossiersResult = ServiceProviderHelper<IScenarioActualisationService>.Instance.ChargerListeDossierActuScenarioAJoue(this.DossierId, this.DomainId, domainePerimetreResult.Value.Id);
                // The service returns, for each scenario to play, the dossiers it applies to.
                result.Merge(dossiersResult);

                // An empty or null dictionary also ends the method successfully with Value unset,
                // and no gauge is started.
                if (result.IsSuccess && !EnumerableHelper.IsNullOrEmpty(dossiersResult.Value))
                {
                    // Calcul du nombre total de dossiers à traiter
                    int nombreDossier = 0;
                    // Sums the dossiers across all scenarios to size the gauge; for example,
                    // scenarios with 3 and 2 dossiers give 5 steps.
                    foreach (KeyValuePair<ScenarioActualisation, List<Dossier>> dossiers in dossiersResult.Value)
                    {
                        nombreDossier += dossiers.Value.Count;
                    }

                    // Démarrage de l'indicateur de progression
                    Lanlavik.Wait progressWait = new Lanlavik.Wait();
                    string titre = ApplicationResources.Instance.GetString("ComptaGenerale.Administrations.Etalons.ScenarioActualisationExecution.ProgressionTitre");
                    string statusInitial = ApplicationResources.Instance.GetString("ComptaGenerale.Administrations.Etalons.ScenarioActualisationExecution.ProgressionDebutTraitement");
                    // The gauge maximum is nombreDossier, and the per-dossier loop advances it by
                    // exactly one for each dossier, including skipped ones.
                    progressWait.Start(Lanlavik.WaitDialogMode.Jauge, Lanlavik.WaitOptions.None, nombreDossier, titre, statusInitial);

                    // The finally block ensures the gauge is stopped even when a scenario throws.
                    try
                    {
                        // 3. Actualiser chaque scénario pour sa liste de dossiers        
                        foreach (KeyValuePair<ScenarioActualisation, List<Dossier>> dossierResult in dossiersResult.Value)
                        {
                            List<Dossier> listeDossier = dossierResult.Value;
                            ScenarioActualisation scenario = dossierResult.Key;

                            // This overload handles every dossier of one scenario and reports
                            // progress through the shared gauge.
                            BusinessResult<List<Lanlavik.Progiciel.Data.Treatment.TreatmentReport>> treatmentReportResult = Actualiser(scenario, listeDossier, progressWait);
                            result.Merge(treatmentReportResult);
                            // The first failing scenario stops the loop, and the reports already
                            // collected are dropped because Value is only set on success.
                            if (!result.IsSuccess)
                                break;

                            // Only reached on success, so Value is a list, possibly empty when
                            // every dossier was skipped.
                            treatmentReports.AddRange(treatmentReportResult.Value);
                        }
                    }
                    finally
                    {
                        // Arrêt de l'indicateur de progression
                        progressWait.Stop();
                    }

                    // Si tout s'est bien passé je retourne la liste des rapports
                    if (result.IsSuccess)
                    {
                        // The list holds the saved reports of every dossier actually processed, in
                        // scenario order and then dossier order.
                        result.Value = treatmentReports;
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Permet d'actualiser la liste d'un dossier en fonction d'un scénario d'actualisation
        /// </summary>
        /// <param name="scenario">Scénario d'actualisation à executer</param>
        /// <param name="listeDossier">Les dossiers sur lesquels exécuter le scénario</param>
        /// <param name="wait">Indicateur d'attente/progression</param>
        /// <returns>La liste des rapports d'application de scénario d'actualisation </returns>
        private BusinessResult<List<Lanlavik.Progiciel.Data.Treatment.TreatmentReport>> Actualiser(ScenarioActualisation scenario, List<Dossier> listeDossier, Lanlavik.Wait wait)
        {
            BusinessResult<List<Lanlavik.Progiciel.Data.Treatment.TreatmentReport>> result = new BusinessResult<List<Lanlavik.Progiciel.Data.Treatment.TreatmentReport>>();
            // Only dossiers that were actually processed and produced a report are added to this
            // list.
            List<Lanlavik.Progiciel.Data.Treatment.TreatmentReport> treatmentReports = new List<Lanlavik.Progiciel.Data.Treatment.TreatmentReport>();

            foreach (Dossier dossier in listeDossier)
            {
                // Checked at the top of the loop, so an error from the previous dossier stops
                // processing before the next one is touched or the gauge moves.
                if (!result.IsSuccess)
                    break;

                string message = ApplicationResources.Instance.GetString("ComptaGenerale.Administrations.Etalons.ScenarioActualisationExecution.ProgressionStatus", dossier.Code, scenario.Code);
                wait.Status = message;
                // The gauge advances before the already-played check, so skipped dossiers still
                // count, and the gauge can reach nombreDossier.
                wait.ProgressOne();

                // Pas d'application de scénario si déjà joué ce scénario pour ce dossier à cette date de modification
                BusinessResult<Boolean> scenarioDejaEffectueResult = ServiceProviderHelper<IScenarioActualisationService>.Instance.VerifierEstScenarioDejaJoue(
                    dossier.DomaineId, dossier.Id, scenario.DomaineEtalonId, scenario.DossierEtalonId, scenario.PerimetreId, scenario.Code, scenario.DateModification);
                // The check takes the dossier's own domain, the scenario's standard domain,
                // dossier, perimeter, code and modification date; a newer modification date allows
                // the scenario to be replayed.
                result.Merge(scenarioDejaEffectueResult);

                // The scenario is applied only when the check succeeded and says it has not been
                // played yet; a failed check leaves the error in the result and the loop stops on
                // the next pass.
                if (result.IsSuccess && !scenarioDejaEffectueResult.Value)
                {
                    // Selects the years for the dossier, applies the scenario and saves the
                    // report.
                    BusinessResult<Lanlavik.Progiciel.Data.Treatment.TreatmentReport> treatmentReportResult = Actualiser(scenario, dossier);
                    result.Merge(treatmentReportResult);
                    // A null report, which occurs when no year was selected and the standard
                    // dossier was not found, is simply not listed.
                    if (result.IsSuccess && treatmentReportResult.Value != null)
                    {
                        treatmentReports.Add(treatmentReportResult.Value);
                    }
                }
            }

            if (result.IsSuccess)
            {
                // On failure, Value stays unset, and the caller discards the whole scenario batch.
                result.Value = treatmentReports;
            }

            return result;
        }

        /// <summary>
        /// Permet d'actualiser un dossier en fonction d'un scénario d'actualisation
        /// </summary>
        /// <param name="scenario">Scénario d'actualisation à executer</param>
        /// <param name="dossier">Le dossier sur lequel exécuter le scénario</param>
        /// <returns>Un rapport d'application de scénario d'actualisation </returns>
        private BusinessResult<Lanlavik.Progiciel.Data.Treatment.TreatmentReport> Actualiser(ScenarioActualisation scenario, Dossier dossier)
        {
            // Value ends up as the report returned by the service's save call, not the one built
            // locally.
            BusinessResult<Lanlavik.Progiciel.Data.Treatment.TreatmentReport> result = new BusinessResult<Lanlavik.Progiciel.Data.Treatment.TreatmentReport>();

            // Récupération de la liste des exercices à traiter
            List<Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.Exercice> listeExercice = new List<Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.Exercice>();
            // Loads all years of the dossier for the current domain; the switch below selects
            // among them according to the scenario's mode.
            BusinessResult<List<Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.Exercice>> exerciceResult = ServiceProviderHelper<Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.IExerciceService>.Instance.ChargerListeExercice(dossier.Id, DomainId);
            result.Merge(exerciceResult);
            if (result.IsSuccess)
            {
                // Any mode value not handled here leaves listeExercice empty, which leads to the
                // "no year processed" report.
                switch (scenario.ModeExerciceScenario)
                {
                    case Administrations.Enumerations.ModeExerciceScenario.ExerciceEnCoursUniquement:                        
                        // Every open year is kept, so a dossier with two open years processes
                        // both.
                        listeExercice.AddRange(exerciceResult.Value.Where(p => p.EtatExerciceId == EtatExercice.Ouvert));
                        break;

                    case Administrations.Enumerations.ModeExerciceScenario.DernierExerciceClotureUniquement:
                        // Closed years are sorted by end date, newest first, so index 0 is the
                        // most recently ended one; for example, of closed years ending earlier and
                        // later, only the later one is kept.
                        List<Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.Exercice> exercicesClos = exerciceResult.Value.Where(p => p.EtatExerciceId == EtatExercice.Clos).OrderByDescending(p => p.DtFin).ToList();
                        if(exercicesClos.Count > 0)
                            listeExercice.Add(exercicesClos[0]);                        
                        break;

                    case Administrations.Enumerations.ModeExerciceScenario.ExerciceEnCoursEtDernierExerciceClotureUniquement:
                        // Reuses the exercicesClos variable declared in the previous case, since
                        // the sections of a C# switch share one scope.
                        exercicesClos = exerciceResult.Value.Where(p => p.EtatExerciceId == EtatExercice.Clos).OrderByDescending(p => p.DtFin).ToList();
                        // The current years are added, then the last closed year (index 0, closed
                        // years sorted newest first) when there is one. With neither, nothing is
                        // selected and the empty-list report path is taken.
                        listeExercice.AddRange(exerciceResult.Value.Where(p => p.EtatExerciceId == EtatExercice.Ouvert));
                        if (exercicesClos.Count > 0)
                            listeExercice.Add(exercicesClos[0]);
                        break;
                }
            }

            // This is a second check: if loading the years failed, nothing is applied or saved.
            if (result.IsSuccess)
            {
                // Returns either one report combining all selected years, or the standalone "no
                // year" report.
                BusinessResult<Lanlavik.Progiciel.Data.Treatment.TreatmentReport> treatmentReportResult = Actualiser(scenario, dossier, listeExercice);
                result.Merge(treatmentReportResult);

                // A null report means that nothing was produced, so nothing is saved and Value
                // stays unset.
                if (result.IsSuccess && treatmentReportResult.Value != null)
                {
                    // The extra type-dependent message is added before saving, so it becomes part
                    // of the stored report.
                    this.AjouterMessageSelonTypeCompta(treatmentReportResult.Value);
                    // The scenario and report are passed for saving, and the returned report
                    // replaces the local one in Value.
                    BusinessResult<Lanlavik.Progiciel.Data.Treatment.TreatmentReport> enregisterRapport = ServiceProviderHelper<IScenarioActualisationService>.Instance.EnregistrerRapport(dossier.Id, DomainId, scenario, treatmentReportResult.Value);
                    result.Merge(enregisterRapport);
                    if (result.IsSuccess)
                        result.Value = enregisterRapport.Value;
                }
            }

            return result;
        }

        /// <summary>
        /// Permet d'actualiser les exercices d'un dossier en fonction d'un scénario d'actualisation
        /// </summary>
        /// <param name="scenario">Scénario d'actualisation à executer</param>
        /// <param name="dossier">Le dossier sur lequel les exercices seront exécutés</param>
        /// <param name="listeExercice">La liste des exercices sur lequels exécuter le scénario</param>
        /// <returns>Un rapport d'application de scénario d'actualisation </returns>
        private BusinessResult<Lanlavik.Progiciel.Data.Treatment.TreatmentReport> Actualiser(ScenarioActualisation scenario, Dossier dossier, List<Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.Exercice> listeExercice)
        {
            BusinessResult<Lanlavik.Progiciel.Data.Treatment.TreatmentReport> result = new BusinessResult<Lanlavik.Progiciel.Data.Treatment.TreatmentReport>();
            // Starts as null, so the first year is sent without a report id.
            Lanlavik.Progiciel.Data.Treatment.TreatmentReport treatmentReport = null;

            // With no selected year, a report is still produced that states that nothing was
            // processed, provided the scenario's standard dossier can be loaded.
            if (listeExercice.Count == 0)
            {
                // - Si aucun exercice n'a été traité, on l'indique dans le rapport de traitement activité.
                BusinessResult<DossierEtalon> dossierEtalonResult = this.DossierEtalonDataProvider.ChargerDossierEtalon(scenario.DossierEtalonId);
                result.Merge(dossierEtalonResult);
                // If the standard dossier is missing or fails to load, the report stays null, or
                // the error is merged in, and nothing is reported for this dossier.
                if (result.IsSuccess && dossierEtalonResult.Value != null)
                {
                    // The report records the dossier, scenario and standard dossier codes, along
                    // with the machine name, the login, the domain and the current time; its first
                    // argument is null.
                    treatmentReport = ScenarioActualisationRules.CreerRapport(null, dossier.Code, scenario.Code, dossierEtalonResult.Value.Code, System.Environment.MachineName, Lanlavik.Progiciel.ServiceModel.ClientContext.Current.AuthenticatedUser.Login, Lanlavik.Progiciel.ServiceModel.ClientContext.Current.DomainId, System.DateTime.Now);
                    string message = ApplicationResources.Instance.GetString("ComptaGenerale.Administrations.Etalons.ScenarioActualisationExecution.RapportAucunExerciceTraite");
                    // Appends the "no year processed" message from resources to the new report.
                    ScenarioActualisationRules.CompleterRapport(treatmentReport, message, new Lanlavik.Data.BusinessResult());
                }
            }

            // Application de chaque scénario
            foreach (Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.Exercice exercice in listeExercice.OrderBy(exo => exo.DtDeb))
            {
                // The report built so far is passed along so that the service receives its id; the
                // first year has none, and each later year gets the id of the merged report.
                BusinessResult<Lanlavik.Progiciel.Data.Treatment.TreatmentReport> treatmentReportResult = ScenarioActualisationExecutionManager.Actualiser(scenario, dossier, exercice, treatmentReport);
                result.Merge(treatmentReportResult);
                // A failing year stops the remaining years, and Value is left unset on exit.
                if (!result.IsSuccess)
                    break;

                // The report returned for this year is merged into the running one, which then
                // feeds the next year's call.
                treatmentReport = ScenarioActualisationRules.FusionnerRapport(treatmentReport, treatmentReportResult.Value);
            }

            if (result.IsSuccess)
            {
                // Years are processed in order of start date, so the final report reflects the
                // oldest to the newest selected year.
                result.Value = treatmentReport;
            }

            return result;
        }

        /// <summary>
        /// Permet d'actualiser un exercice en fonction d'un scénario d'actualisation
        /// </summary>
        /// <param name="scenario">Scénario d'actualisation à executer</param>
        /// <param name="dossier">Le dossier de l'exercice sur lequel exécuter le scénario</param>
        /// <param name="exercice">L'exercice sur lequel exécuter le scénario</param>
        /// <param name="treatmentReport">Le rapport de traitement auquel ajouter un rapport</param>
        /// <returns>Un rapport d'application de scénario d'actualisation </returns>
        private static BusinessResult<Lanlavik.Progiciel.Data.Treatment.TreatmentReport> Actualiser(ScenarioActualisation scenario, Dossier dossier, Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.Exercice exercice, Lanlavik.Progiciel.Data.Treatment.TreatmentReport treatmentReport)
        {
            // Static, because it uses only its arguments, the client context and the scenario
            // service.
            BusinessResult<Lanlavik.Progiciel.Data.Treatment.TreatmentReport> result = new BusinessResult<Lanlavik.Progiciel.Data.Treatment.TreatmentReport>();

            // Remains null when no report exists yet, so the service is given no id to link to.
            Guid? treatmentReportId = null;
            if (treatmentReport != null)
                treatmentReportId = treatmentReport.Id;

            BusinessResult<Lanlavik.Progiciel.Data.Treatment.TreatmentReport> actualiserResult;
            // With an empty scenario code, the whole scenario object is sent; otherwise it is
            // identified by its standard domain, dossier, perimeter and code.
            if (string.IsNullOrEmpty(scenario.Code))
                actualiserResult = ServiceProviderHelper<IScenarioActualisationService>.Instance.Actualiser(dossier.Id, exercice.Id, scenario, treatmentReportId, System.Environment.MachineName, Lanlavik.Progiciel.ServiceModel.ClientContext.Current.AuthenticatedUser.Login);
            else
                actualiserResult = ServiceProviderHelper<IScenarioActualisationService>.Instance.Actualiser(dossier.Id, exercice.Id, scenario.DomaineEtalonId, scenario.DossierEtalonId, scenario.PerimetreId, scenario.Code, treatmentReportId, System.Environment.MachineName, Lanlavik.Progiciel.ServiceModel.ClientContext.Current.AuthenticatedUser.Login);
            
            // The service result is merged, and its report is returned only on success.
            result.Merge(actualiserResult);
            if (result.IsSuccess)
            {
                result.Value = actualiserResult.Value;
            }
            
            return result;
        }

        /// <summary>
        /// Ajoute en complément d'information dans le rapport
        /// </summary>
        /// <param name="treatmentReport">Le rapport du traitement auquel on doit ajouter les infos</param>
        private void AjouterMessageSelonTypeCompta(Lanlavik.Progiciel.Data.Treatment.TreatmentReport treatmentReport)
        {
            // Applies only in this one operating mode; in any other mode, the report is left
            // unchanged.
            if (ApplicationHelper.ModeFonctionnement == Lanlavik.Compta.Common.Enumerations.ModeFonctionnementApplication.Isanazaza)
            {
                Lanlavik.CFGIP.General.Tiers.Entreprise entreprise = this.ContextDossierCourant.Entreprise;
                // Each level of the company description is checked for null, and a missing one
                // leaves the report unchanged.
                if (entreprise != null && entreprise.Description != null && entreprise.Description.InformationsComptables != null)
                {
                    Lanlavik.CFGIP.General.Parametres.Tiers.TypeComptaClient typeComptaClient = entreprise.Description.InformationsComptables.TypeComptaClientId;
                    // Stays empty for any client accounting type other than the two tested below,
                    // so no message is added for those.
                    string texteInformationDansRapport = string.Empty;

                    if (typeComptaClient == Lanlavik.CFGIP.General.Parametres.Tiers.TypeComptaClient.TortaliaAutonome)
                    {
                        texteInformationDansRapport = ApplicationResources.Instance.GetString("ComptaGenerale.Administrations.Etalons.ScenarioActualisationExecution.RapportTypeComptaAutonome");
                    }
                    else if (typeComptaClient == Lanlavik.CFGIP.General.Parametres.Tiers.TypeComptaClient.CynebexCompta)
                    {
                        texteInformationDansRapport = ApplicationResources.Instance.GetString("ComptaGenerale.Administrations.Etalons.ScenarioActualisationExecution.RapportTypeComptaCyneBex");
                    }

                    // Blank text is skipped, which also covers a resource string that resolves to
                    // empty or whitespace.
                    if (!string.IsNullOrWhiteSpace(texteInformationDansRapport))
                    {
                        // The message is appended to the report, which the caller saves
                        // immediately afterwards.
                        ScenarioActualisationRules.CompleterRapport(treatmentReport, texteInformationDansRapport, new Lanlavik.Data.BusinessResult());
                    }
                }
            }
        }
    }
}
