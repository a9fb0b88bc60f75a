using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers;
using Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations;
using Lanlavik.Compta.Common.LibrairiesTechniques.RapportsTraitements.Enumerations;
using Lanlavik.Data;
using Lanlavik.Progiciel.Data.Treatment;
using Lanlavik.Progiciel.Treatment;
using Lanlavik.ServiceModel;
using Lanlavik.ServiceModel.Streaming;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Harmonisations
{
    /// <summary>
    /// Service des scénarios d'harmonisation instancié par les services externes : les opérations sont passées au
    /// service <see cref="IScenarioHarmonisationService"/> servi par le fournisseur de services du contexte courant.
    /// </summary>
    public class ScenarioHarmonisationService
    {
        /// <summary>
        /// Service des scénarios d'harmonisation du contexte courant.
        /// </summary>
        private static IScenarioHarmonisationService Service
        {
            get { return ServiceProviderHelper<IScenarioHarmonisationService>.Instance; }
        }

        /// <summary>
        /// Charger la liste des scénarios automatiques, par dossier.
        /// </summary>
        /// <param name="domaineId">Id du domaine de compta.</param>
        /// <param name="dossierId">Guid du dossier.</param>
        /// <param name="perimetreId">Id du périmètre.</param>
        /// <returns>Les scénarios automatiques de chaque dossier</returns>
        public BusinessResult<Dictionary<Guid, List<ScenarioHarmonisation>>> ChargerListeScenarioAutomatique(int domaineId, Guid dossierId, Guid perimetreId)
        {
            return Service.ChargerListeScenarioAutomatique(domaineId, dossierId, perimetreId);
        }

        /// <summary>
        /// Charger l'identifiant du dernier scénario joué sur un dossier : chaque harmonisation jouée laisse un rapport
        /// de traitement d'harmonisation de dossier, regroupé sous le code du dossier ; le plus récent est retenu.
        /// </summary>
        /// <param name="domaineId">Id du domaine de compta.</param>
        /// <param name="dossierId">Guid du dossier.</param>
        /// <returns>L'identifiant du rapport de la dernière harmonisation jouée, null si aucune ne l'a été</returns>
        public static BusinessResult<Guid?> ChargerDernierScenarioJoueId(int domaineId, Guid dossierId)
        {
            BusinessResult<Guid?> result = new BusinessResult<Guid?>();

            BusinessResult<Dossier> brDossier = new DossierService().ChargerDossierParId(dossierId, NiveauContenuDossier.Minimal);
            result.Merge(brDossier);
            if (!result.IsSuccess || brDossier.Value == null)
            {
                return result;
            }

            TreatmentReportFilter filtre = new TreatmentReportFilter();
            filtre.DomainId = domaineId;
            filtre.FiltersValues.Add(TreatmentReportProperty.TreatmentTypeId, (short)EnumHelper.GetNumericValue(EnumTreatmentType.HarmonisationDossier));
            filtre.FiltersValues.Add(TreatmentReportProperty.UserFolderCode, brDossier.Value.Code);

            using (StreamResponse reponse = ServiceProviderHelper<ITreatmentReportService>.Instance.LoadByQuery(new TreatmentReportParameters { TreatmentReportFilter = filtre }))
            {
                TreatmentReportResponse rapports = (TreatmentReportResponse)new DataContractSerializer(typeof(TreatmentReportResponse)).ReadObject(reponse.Stream);
                result.Merge(reponse.Br);
                if (result.IsSuccess && !rapports.TreatmentReports.IsNullOrEmpty())
                {
                    // Le rapport le plus récent est celui de la dernière harmonisation jouée.
                    result.Value = rapports.TreatmentReports
                        .OrderByDescending(rapport => rapport.StartDate ?? rapport.EndDate ?? DateTime.MinValue)
                        .First().Id;
                }
            }

            return result;
        }
    }
}
