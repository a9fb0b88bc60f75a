using Lanlavik.Compta.ComptaGenerale.Administrations.Preferences.UIRules;
using Lanlavik.Data;
using Lanlavik.Progiciel.ServiceModel;
using Lanlavik.Progiciel.Treatment;
using Lanlavik.ServiceModel;
using Lanlavik.ServiceModel.Streaming;
using System.Collections.Generic;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.Preferences
{
    /// <summary>
    /// Classe de gestion de l'exécution du processus automatisé de l'actualisation des soldes comptables par un scénario utilisateur
    /// </summary>
    public static class ScenarioActuPrefUtiExecutionManager
    {
        /// <summary>
        /// Actualiser les soldes comptables actualisables et générer le rapport
        /// </summary>
        /// <param name="scenario">Scenario d'actualisation</param>
        /// <returns>Résultat de traitement ou d'exécution</returns>
        public static BusinessResult ActualiserScenario(ScenarioActuPrefUtil scenario)
        {
            BusinessResult resultatExecutionScenario = new BusinessResult();

            //on créer le rapport
            TreatmentReportParameters treatmentReportParameters = new TreatmentReportParameters();
            // The report list starts empty and holds the single report to be sent.
            treatmentReportParameters.TreatmentReports = new List<Progiciel.Data.Treatment.TreatmentReport>();

            Lanlavik.Progiciel.Data.Treatment.TreatmentReport treatmentReport = ScenarioActuPrefUtilRules.CreerRapport(ClientContext.Current.DomainId, ClientContext.Current.AuthenticatedUser.Login);

            treatmentReportParameters.TreatmentReports.Add(treatmentReport);


            // The report is saved once before the refresh so that a processing record exists even
            // if the refresh fails; if this first save fails, the refresh does not run.
            using (StreamResponse response = Lanlavik.ServiceModel.ServiceProviderHelper<Lanlavik.Progiciel.Treatment.ITreatmentReportService>.Instance.Save(treatmentReportParameters))
            {
                resultatExecutionScenario.Merge(response.Br);
                if (resultatExecutionScenario.IsSuccess)
                {
                    //on execute les soldes
                    BusinessResult resultatActualisation = Lanlavik.ServiceModel.ServiceProviderHelper<IScenarioActuPrefUtilService>.Instance.Actualiser(scenario);
                    // The refresh result is merged, so any errors it returns block completing and
                    // re-saving the report.
                    resultatExecutionScenario.Merge(resultatActualisation);

                    if (resultatExecutionScenario.IsSuccess)
                    {
                        //on met a jour le rapport avec le résultat de traitment
                        ScenarioActuPrefUtilRules.CompleterRapport(treatmentReport, scenario, resultatExecutionScenario);

                        //on enregistre le rapport
                        if (!treatmentReportParameters.TreatmentReports.IsNullOrEmpty())
                        {
                            // The list already holds the same report object; clearing it before
                            // adding again ensures the report is sent exactly once.
                            treatmentReportParameters.TreatmentReports.Clear();
                        }
                        treatmentReportParameters.TreatmentReports.Add(treatmentReport);

                        // The completed report is saved a second time, this time carrying the
                        // refresh result.
                        using (StreamResponse responseBis = Lanlavik.ServiceModel.ServiceProviderHelper<Lanlavik.Progiciel.Treatment.ITreatmentReportService>.Instance.Save(treatmentReportParameters))
                        {
                            resultatExecutionScenario.Merge(responseBis.Br);
                        }
                    }
                }
            }

            // The result combines the errors from both report saves and from the refresh.
            return resultatExecutionScenario;
        }
    }
}
