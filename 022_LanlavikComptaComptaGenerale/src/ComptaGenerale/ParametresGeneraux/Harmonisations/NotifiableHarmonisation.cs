/*
 * Observes a harmonization run over several dossiers and mirrors it in two places: a gauge-style
 * Wait dialog that shows progress, and one treatment report per OnNext notification, saved through
 * ITreatmentReportService. Initialiser must set the totals first, because the dialog reads the
 * step count when it is first created. OnNext opens a new report for the current dossier and
 * scenario, OnStart and OnProgress update the status and append violations, the OnError overloads
 * mark the report as failed, and OnFinish settles the final state and adds the report to
 * ListeRapportTraites. Stop closes the dialog at the end.
 */
using Lanlavik.Compta.Common;
using Lanlavik.Compta.Common.LibrairiesTechniques.RapportsTraitements;
using Lanlavik.Compta.Common.LibrairiesTechniques.RapportsTraitements.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Harmonisations.Harmoniseurs;
using Lanlavik.Data;
using Lanlavik.Executable.Enumeration;
using Lanlavik.Notify;
using Lanlavik.Progiciel.Data.Treatment;
using Lanlavik.Progiciel.ServiceModel;
using Lanlavik.Progiciel.Treatment;
using Lanlavik.ServiceModel;
using Lanlavik.ServiceModel.Streaming;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Text;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Harmonisations
{
    public class NotifiableHarmonisation : NotifiableLinkedToIdBase<NotificationHarmonisation>
    {
        #region Membres privés

        /// <summary>
        /// Created lazily by the Wait property; Skip and Stop check for null so that they never
        /// open the dialog themselves.
        /// </summary>
        private Wait _wait;
        private ContexteExecutionHarmo _contexteExecution;
        /// <summary>
        /// The report opened by the last OnNext; GetTreatmentReportParameters reads it, so every
        /// report-writing call needs OnNext to have run first.
        /// </summary>
        private TreatmentReport _rapportTraitementCourant;
        /// <summary>
        /// State seen in memory for the current report (InProgress, Warning or Error), merged with
        /// the stored state by TerminerRapport.
        /// </summary>
        private TreatmentState _etatTraitementCourant { get; set; }
        /// <summary>
        /// Indent level passed to HarmonisationDossierHelper.DonnerMessageErreur; OnNext resets it
        /// to 0 and the first OnStart raises it to 1.
        /// </summary>
        private int _niveauIdentationMessageRapport;
        /// <summary>
        /// Finished reports build up here across all dossiers, and nothing in this class clears the
        /// list.
        /// </summary>
        private List<TreatmentReport> _listeRapportsTraites = new List<TreatmentReport>();

        #endregion Membres privés

        #region Constructeurs

        public NotifiableHarmonisation()
        {
            // Met en initialise le contexte de l'exécution
            _contexteExecution = new ContexteExecutionHarmo();
        }

        #endregion Constructeurs

        #region Propriétés
        protected ContexteExecutionHarmo ContexteExecution => _contexteExecution;

        public List<TreatmentReport> ListeRapportTraites => _listeRapportsTraites;

        public TreatmentReport RapportTraitementCourant => _rapportTraitementCourant;

        /// <summary>
        /// The gauge maximum is ContexteExecution.NbEtapesTotal at the moment of first access;
        /// later changes to NbEtapesTotal are not passed to a dialog that already exists.
        /// </summary>
        private Wait Wait
        {
            get
            {
                // Si on a jamais démarré la boîte de dialogue,
                if (_wait == null)
                {
                    _wait = new Wait();
                    _wait.Start(WaitDialogMode.Jauge, WaitOptions.None, ContexteExecution.NbEtapesTotal, "Harmonisation de dossiers", null);
                }

                return _wait;
            }
        }



        #endregion Propriétés

        #region Méthodes

        /// <summary>
        /// Event sur le début du traitement de la notification pour les avancements
        /// </summary>
        /// <param name="value"></param>
        public override void OnNext(NotificationHarmonisation value)
        {
            // Si c'est la première fois qu'on traite ce dossier,
            if (!string.IsNullOrEmpty(ContexteExecution.CodeDossierCourant) && !string.Equals(ContexteExecution.CodeDossierCourant, value.CodeDossier))
            {
                // A dossier counts as done only when the code changes from a non-empty one: for A,
                // A, B the first A finds no previous code, the second matches, and B raises the
                // count to 1, so the status shows dossier 2.
                ContexteExecution.NbDossiersTraites++;
            }
            // Each notification starts with a fresh report, state and indent, so nothing from the
            // previous scenario carries into it.
            _rapportTraitementCourant = null;
            _etatTraitementCourant = TreatmentState.InProgress;
            _niveauIdentationMessageRapport = 0;
            // Dossier and scenario are stored before CreerRapport, which reads both for the
            // report's dossier, title and comment.
            ContexteExecution.CodeDossierCourant = value.CodeDossier;
            ContexteExecution.ScenarioHarmonisationCourant = value.Scenario;

            // Le résultat métier doit être nettoyé  a pour permettre de mettre le message d'information suivant
            value.BusinessResult.Violations.Clear();
            // The save result of the new report replaces the notification's business result, so a
            // save failure travels back with the notification.
            value.BusinessResult = CreerRapport();
            Wait.Status = GetStatusAvancement(value);
            // Each OnNext counts as one gauge step, in addition to one step for each OnProgress.
            Wait.ProgressOne();
        }

        /// <summary>
        /// Event sur la Notification de démarrage du traitement de l'harmonisation sur le scenario
        /// </summary>
        /// <param name="value"></param>
        public void OnStart(NotificationHarmonisation value)
        {
            if (value != null)
            {
                Wait.Status = GetStatusAvancement(value);
                // The indent only moves from 0 to 1, so repeated OnStart calls keep it at 1 and
                // later messages are formatted with level 1.
                if (_niveauIdentationMessageRapport == 0)
                {
                    _niveauIdentationMessageRapport += 1;
                }
            }
        }

        public void OnFinish()
        {
            TerminerRapport();
        }

        /// <summary>
        /// Event sur l'Avancement du traitement de l'harmonisation sur le scenario
        /// </summary>
        /// <param name="value"></param>
        public void OnProgress(NotificationHarmonisation value)
        {
            if (value != null)
            {
                CompleterRapport(value);
                Wait.Status = GetStatusAvancement(value);
                Wait.ProgressOne();
            }
        }

        /// <summary>
        /// Percentage-based progress is ignored; the gauge advances only through OnNext, OnProgress
        /// and Skip.
        /// </summary>
        public override void OnProgress(int percentage, Lanlavik.Executable.Enumeration.EtatTraitement etat, string detail)
        {
        }

        public override void OnError(BusinessResult businessResult)
        {
            base.OnError(businessResult);
            // Error is set after CompleterRapport because that call sets Warning whenever
            // violations exist; in the reverse order the state would end as Warning.
            if (!businessResult.IsSuccess)
            {
                CompleterRapport(businessResult);
                _etatTraitementCourant = TreatmentState.Error;
            }
        }

        public override void OnError(Exception exception, NotificationHarmonisation value)
        {
            base.OnError(exception, value);
            // The exception message is added as an unexpected error to the notification's own
            // result, so CompleterRapport writes it into the report like any other violation.
            value.BusinessResult.AddError(COBusinessErrorKinds.ErreurInattendue, "ComptaGenerale.ComptaGenerale.ParametresGeneraux.Harmonisations.TraitementsHarmo.ExceptionInattendue", exception.Message);
            CompleterRapport(value);
            _etatTraitementCourant = TreatmentState.Error;
        }

        /// <summary>
        /// Skipped steps come off the total; if the dialog already exists it is advanced by the
        /// same amount instead, because its maximum is already set. Example: with a total of 10,
        /// Skip(3) before the dialog exists makes it start with 7 steps.
        /// </summary>
        public void Skip(int nbEtapesAPasser)
        {
            ContexteExecution.NbEtapesTotal -= nbEtapesAPasser;
            if (_wait != null)
            {
                _wait.Progress(nbEtapesAPasser);
            }
        }

        public void Notify(string message)
        {
            CompleterRapport(message);
        }

        public NotificationHarmonisation CreerNotificationCourante()
        {
            // Builds a notification for the current dossier and scenario, with an empty result.
            var notification = new NotificationHarmonisation();
            notification.BusinessResult = new BusinessResult();
            notification.CodeDossier = ContexteExecution.CodeDossierCourant;
            notification.Scenario = ContexteExecution.ScenarioHarmonisationCourant;
            return notification;
        }

        private string GetStatusAvancement(NotificationHarmonisation value)
        {
            var texte = new StringBuilder();
            // The dossier index shown is NbDossiersTraites + 1, the dossier in progress, so 2 done
            // out of 5 reads as dossier 3 of 5; the scenario line needs OnNext to have set the
            // current scenario.
            texte.AppendLine(ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.ParametresGeneraux.Harmonisations.TraitementsHarmo.AvancementGlobal", ContexteExecution.CodeDossierCourant, ContexteExecution.NbDossiersTraites + 1, ContexteExecution.NbDossiersTotal));
            texte.AppendLine(ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.ParametresGeneraux.Harmonisations.TraitementsHarmo.AvancementScenario", ContexteExecution.ScenarioHarmonisationCourant.Code, ContexteExecution.ScenarioHarmonisationCourant.Libelle));
            // A null message is shown as empty text, so the step line still appears and ends with
            // "...".
            texte.AppendFormat("{0}...", ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.ParametresGeneraux.Harmonisations.TraitementsHarmo.AvancementTraitement", value.Message ?? ""));
            return texte.ToString();
        }

        public void Initialiser(int nbDossiers, int nbEtapes)
        {
            ContexteExecution.NbDossiersTotal = nbDossiers;
            ContexteExecution.NbEtapesTotal = nbEtapes;
        }

        public void Stop()
        {
            if (_wait != null)
            {
                // The gauge jumps to its maximum before stopping, so it ends full even when fewer
                // steps were reported than planned.
                _wait.Position = _wait.MaximumStep;
                _wait.Stop();
            }
        }

        public void PreparerRestaurationRapport()
        {
            // Reloads the stored report into _rapportTraitementCourant, which RestaurerRapport
            // later saves back as it is.
            ChargerRapport();
        }

        public void RestaurerRapport()
        {
            // The full in-memory report replaces the key-only entry, so Save writes the whole
            // report and not just its identifiers.
            var param = GetTreatmentReportParameters();
            param.TreatmentReports[0] = _rapportTraitementCourant;
            ServiceProviderHelper<ITreatmentReportService>.Instance.Save(param);
        }

        private BusinessResult CreerRapport()
        {
            BusinessResult businessResult = new BusinessResult();
            // The report is created with the current domain, dossier, logged-in user, title and
            // machine name, and its id is stored as LinkedId.
            _rapportTraitementCourant = RapportTraitementHelper.Creer(ClientContext.Current.DomainId, ContexteExecution.CodeDossierCourant, ClientContext.Current.AuthenticatedUser.Login, DonnerTitreRapportCourant(), Environment.MachineName, EnumTreatmentType.HarmonisationDossier, null);
            LinkedId = _rapportTraitementCourant.Id;

            string commentaireScenario = DonnerCommentaireScenario();

            if (!string.IsNullOrWhiteSpace(commentaireScenario))
            {
                RapportTraitementHelper.CompleterCommentaireRapport(_rapportTraitementCourant, commentaireScenario, true);
            }

            TreatmentReportParameters param = new TreatmentReportParameters();
            param.TreatmentReports = new List<TreatmentReport>();
            param.TreatmentReports.Add(_rapportTraitementCourant);
            using (var response = ServiceProviderHelper<ITreatmentReportService>.Instance.Save(param))
            {
                businessResult.Merge(response.Br);
            }
            return businessResult;
        }

        private void CompleterRapport(BusinessResult businessResult)
        {
            // Any violation, whether warning or error, marks the state Warning here, and OnError
            // raises it to Error afterwards.
            if (businessResult != null && businessResult.HasViolations())
            {
                _etatTraitementCourant = TreatmentState.Warning;
                CompleterRapport(HarmonisationDossierHelper.DonnerMessageErreur(businessResult, _niveauIdentationMessageRapport));
            }
        }

        private void CompleterRapport(NotificationHarmonisation notification)
        {
            CompleterRapport(notification.BusinessResult);
        }

        private void CompleterRapport(string message)
        {
            if (!string.IsNullOrEmpty(message))
            {
                // Only the report keys and the new comment go to CompleteComments;
                // _rapportTraitementCourant is not updated, which is why TerminerRapport reloads
                // before saving.
                var param = GetTreatmentReportParameters();
                RapportTraitementHelper.CompleterCommentaireRapport(param.TreatmentReports[0], message, true);
                ServiceProviderHelper<ITreatmentReportService>.Instance.CompleteComments(param);
            }
        }

        private void TerminerRapport()
        {
            // Reloads first so that comments appended through CompleteComments are not lost when
            // the in-memory report is saved below.
            ChargerRapport();
            var etatRapport = _rapportTraitementCourant.TreatmentState;
            // A stored InProgress or Warning state is settled from the local state: local Error
            // gives Error, local Warning gives Warning, and otherwise InProgress becomes Success
            // while a stored Warning stays; any other stored state is kept. Example: stored
            // Warning with local InProgress ends as Warning.
            if (etatRapport == TreatmentState.InProgress || etatRapport == TreatmentState.Warning)
            {
                if (_etatTraitementCourant == TreatmentState.Error)
                {
                    etatRapport = TreatmentState.Error;
                }
                else if (_etatTraitementCourant == TreatmentState.Warning)
                {
                    etatRapport = TreatmentState.Warning;
                }
                else if (etatRapport != TreatmentState.Warning)
                {
                    etatRapport = TreatmentState.Success;
                }
            }

            // Only a successful report gets the success comment naming the scenario code.
            if (etatRapport == TreatmentState.Success)
            {
                RapportTraitementHelper.CompleterCommentaireRapport(_rapportTraitementCourant, ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.ParametresGeneraux.Harmonisations.TraitementsHarmo.SuccesHarmonisationDossier", ContexteExecution.ScenarioHarmonisationCourant.Code), true);
            }

            //  Compte le temps passé , Met le traitement en terminé avec l'état qui a été traité, Sauvegarde le tout
            RapportTraitementHelper.TerminerRapport(_rapportTraitementCourant, etatRapport);
            var param = GetTreatmentReportParameters();
            param.TreatmentReports[0] = _rapportTraitementCourant;
            ServiceProviderHelper<ITreatmentReportService>.Instance.Save(param);
            // The report is added after saving, so ListeRapportTraites holds each report in its
            // final state.
            _listeRapportsTraites.Add(_rapportTraitementCourant);
        }

        private void ChargerRapport()
        {
            var param = GetTreatmentReportParameters();

            using (StreamResponse response = ServiceProviderHelper<ITreatmentReportService>.Instance.Load(param))
            {
                if (response.Br.IsSuccess)
                {
                    // The stream is read as a TreatmentReportResponse; when the load fails or the
                    // response holds no report, the current in-memory report is kept.
                    var ser = new DataContractSerializer(typeof(TreatmentReportResponse));
                    TreatmentReportResponse trrep = (TreatmentReportResponse)ser.ReadObject(response.Stream);
                    if (trrep?.TreatmentReports.IsNullOrEmpty() == false)
                    {
                        _rapportTraitementCourant = trrep.TreatmentReports[0];
                    }
                }
            }
        }

        private string DonnerTitreRapportCourant()
        {
            string titre = string.Empty;

            // Scenarios with a CodeDossierEtalonSource get a title that names that source dossier
            // as well as the scenario code.
            if (!string.IsNullOrEmpty(ContexteExecution.ScenarioHarmonisationCourant.CodeDossierEtalonSource))
            {
                titre = ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.ParametresGeneraux.Harmonisations.TraitementsHarmo.TitreRapportScenarioEtalon", ContexteExecution.ScenarioHarmonisationCourant.CodeDossierEtalonSource, ContexteExecution.ScenarioHarmonisationCourant.Code);
            }
            else
            {
                titre = ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.ParametresGeneraux.Harmonisations.TraitementsHarmo.TitreRapportScenario", ContexteExecution.ScenarioHarmonisationCourant.Code);
            }

            return titre;
        }

        private TreatmentReportParameters GetTreatmentReportParameters()
        {
            // A key-only copy of the current report (domain, id and type) used to address it in
            // service calls; it needs a current report, so it works only after OnNext.
            var param = new TreatmentReportParameters()
            {
                TreatmentReports = new List<TreatmentReport>()
            };
            param.TreatmentReports.Add(new TreatmentReport()
            {
                DomainId = _rapportTraitementCourant.DomainId,
                Id = _rapportTraitementCourant.Id,
                TreatmentType = _rapportTraitementCourant.TreatmentType
            });
            return param;
        }

        private string DonnerCommentaireScenario()
        {
            string commentaireScenario = string.Empty;

            // A whitespace-only comment is treated as absent, so CreerRapport adds no comment for
            // it.
            if (!string.IsNullOrWhiteSpace(ContexteExecution.ScenarioHarmonisationCourant.Commentaire))
            {
                commentaireScenario = ContexteExecution.ScenarioHarmonisationCourant.Commentaire;
            }

            return commentaireScenario;
        }

        #endregion Méthodes
    }
}
