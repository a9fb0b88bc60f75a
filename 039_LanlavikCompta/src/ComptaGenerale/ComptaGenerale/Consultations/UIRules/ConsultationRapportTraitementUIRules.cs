/*
 * Turns treatment reports into display rows, builds the filter and removal requests sent for them,
 * and decides which rows may be deleted. ConstruireListeConsultationRapportTraitementUI wraps each
 * report in a row. In Prestataire mode it also collects the distinct client codes that match the
 * given client list, calls the client service once with them, and copies folder label, group,
 * sector, site and responsible collaborator onto the rows.
 * FiltrerListeRapportTraitementUISurInfosDossier then filters rows on those copied values. The
 * filter and removal builders both read the domain id from the default UI context.
 */
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.Common.Enumerations;
using Lanlavik.Compta.Common.LibrairiesTechniques.RapportsTraitements.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.RapportTraitements;
using Lanlavik.Data;
using Lanlavik.GI.External.GestionInterne.Tiers.Clients;
using Lanlavik.Progiciel.Data.Treatment;
using Lanlavik.ServiceModel;
using Lanlavik.Windows;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.UIRules
{
    public static class ConsultationRapportTraitementUIRules
    {
        /// <summary>
        /// Casts the row's treatment type id to int, maps it to EnumTreatmentType, and returns
        /// false when that type is in the list from ObtenirListeTypeNonSupprimables.
        /// </summary>
        public static bool EstSupprimable(ConsultationRapportTraitementUI consultationRapportTraitementUI)
        {
            return !ObtenirListeTypeNonSupprimables().Contains(((int)consultationRapportTraitementUI.RapportTraitement.TreatmentType.Id).GetValueOfEnum<EnumTreatmentType>());
        }

        /// <summary>
        /// Returns true as soon as one report has an end date within the last six months. Reports
        /// without an end date are skipped, and an empty list gives false.
        /// </summary>
        public static bool PossedeRapportDateFinMoinsDeSixMois(List<ConsultationRapportTraitementUI> listeConsultationRapportTraitementUI)
        {
            var resultat = false;

            foreach (var consultationRapportTraitementUI in listeConsultationRapportTraitementUI)
            {
                if (consultationRapportTraitementUI.RapportTraitement.EndDate.HasValue)
                {
                    resultat = EstDateMoinsDeSixMois(consultationRapportTraitementUI.RapportTraitement.EndDate.Value);
                }

                // resultat is only overwritten for reports that have an end date, so a true result
                // ends the loop before a later report could reset it.
                if (resultat)
                {
                    break;
                }
            }

            return resultat;
        }

        /// <summary>
        /// The cutoff is today at midnight minus six months, and the date must be strictly later. A
        /// date exactly at the cutoff returns false, because CompareTo gives 0. A time later that
        /// same day returns true.
        /// </summary>
        public static bool EstDateMoinsDeSixMois(System.DateTime date)
        {
            System.DateTime now = System.DateTime.Today;
            // AddMonths clamps to the last valid day of the target month. For example, a 31st
            // minus six months lands on the 30th when that month has only 30 days.
            now = now.AddMonths(-6);
            return now.CompareTo(date) < 0;
        }

        /// <summary>
        /// Folder code and report content become single-value filters only when they are non-empty.
        /// Treatment types and states become set filters of short values only when their lists have
        /// items. The end-date interval is always added.
        /// </summary>
        public static TreatmentReportFilter ConstruireTreatmentReportFilter(FiltreConsultationRapportTraitementUI filtre)
        {
            TreatmentReportFilter treatmentReportFilter = new TreatmentReportFilter();
            treatmentReportFilter.DomainId = UIContextBase<EntreeComptaUIContext>.DefaultContext.IdDomaine;

            if (!EnumerableHelper.IsNullOrEmpty(filtre.CodeDossier))
            {
                treatmentReportFilter.FiltersValues.Add(TreatmentReportProperty.UserFolderCode, filtre.CodeDossier);
            }

            if (!EnumerableHelper.IsNullOrEmpty(filtre.ContenuDuRapport))
            {
                treatmentReportFilter.FiltersValues.Add(TreatmentReportProperty.Content, filtre.ContenuDuRapport);
            }

            if (filtre.ListeTypeTraitement != null && filtre.ListeTypeTraitement.Count > 0)
            {
                var resultat = TransformeListePourFiltre(filtre.ListeTypeTraitement);

                treatmentReportFilter.SetOfFiltersValues.Add(TreatmentReportProperty.TreatmentType, resultat);
            }

            if (filtre.ListeEtatTraitement != null && filtre.ListeEtatTraitement.Count > 0)
            {
                var resultat = TransformeListePourFiltre(filtre.ListeEtatTraitement);

                treatmentReportFilter.SetOfFiltersValues.Add(TreatmentReportProperty.StatutTraitement, resultat);
            }

            // The end bound is pushed to 23:59:59 past DateFin. For a DateFin at midnight, this
            // includes reports that end any time up to the last second of that day.
            var dateInterval = new TreatmentReportFilterDateInterval
                                   {
                                       StartDT = filtre.DateDebut,
                                       EndDT =
                                           filtre.DateFin.AddHours(23).AddMinutes(59).AddSeconds(59)
                                   };

            treatmentReportFilter.DateIntervalFiltersValues.Add(TreatmentReportProperty.EndDate, dateInterval);

            return treatmentReportFilter;
        }

        /// <summary>
        /// Wraps the given id list and the context's domain id in a removal request. The list is
        /// assigned as is, not copied here.
        /// </summary>
        public static TreatmentReportsRemoval ConstruireTreatmentReportsRemoval(List<System.Guid> listeTreatmentReportId)
        {
            TreatmentReportsRemoval treatmentReportsRemoval = new TreatmentReportsRemoval
                                                                  {
                                                                      DomainId = UIContextBase<EntreeComptaUIContext>.DefaultContext.IdDomaine,
                                                                      TreatmentReportIds =
                                                                          listeTreatmentReportId
                                                                  };
            return treatmentReportsRemoval;
        }

        /// <summary>
        /// Each enum value's numeric value is cast to short, the type these filter values are
        /// carried in.
        /// </summary>
        private static IEnumerable<object> TransformeListePourFiltre<TEnum>(IEnumerable<TEnum> listeAConvertir)
        {
            var resultat = new List<object>();

            foreach (var enumAConvertir in listeAConvertir)
            {
                resultat.Add((short)enumAConvertir.GetNumericValue());
            }

            return resultat;
        }

        /// <summary>
        /// A null report list gives an empty list. The client list is only used in Prestataire
        /// mode, where rows are enriched with client data. Other modes build plain rows.
        /// </summary>
        public static List<ConsultationRapportTraitementUI> ConstruireListeConsultationRapportTraitementUI(
            List<TreatmentReport> listeTreatmentReport, List<ClientV1> listeClient)
        {
            List<ConsultationRapportTraitementUI> resultat = new List<ConsultationRapportTraitementUI>();
            if (listeTreatmentReport != null)
            {
                if (ApplicationHelper.ModeFonctionnement == ModeFonctionnementApplication.Prestataire)
                {
                    resultat = ConstruireListeConsultationRapportTraitementUIPrest(listeTreatmentReport, listeClient);
                }
                else
                {
                    resultat = ConstruireListeConsultationRapportTraitementUIIndiv(listeTreatmentReport);
                }
            }

            return resultat;
        }

        /// <summary>
        /// A row is kept only when every non-empty criterion matches it, and empty criteria are
        /// ignored. Group, sector and site use case-sensitive ordinal string equality. filtreUI
        /// must not be null. A null or empty row list gives an empty result.
        /// </summary>
        public static List<ConsultationRapportTraitementUI> FiltrerListeRapportTraitementUISurInfosDossier(
            List<ConsultationRapportTraitementUI> listeRapportTraitementUI,
            FiltreConsultationRapportTraitementUI filtreUI)
        {
            List<ConsultationRapportTraitementUI> listeRapportTraitementUIFiltre =
                new List<ConsultationRapportTraitementUI>();

            if (!EnumerableHelper.IsNullOrEmpty(listeRapportTraitementUI))
            {
                foreach (var rapportTraitement in listeRapportTraitementUI)
                {
                    var estRapportValide = true;

                    if (!filtreUI.CollaborateurResponsable.IsNullOrEmpty()
                        && !rapportTraitement.CollaborateurResponsable.IsEqual(filtreUI.CollaborateurResponsable))
                    {
                        estRapportValide = false;
                    }

                    if (!EnumerableHelper.IsNullOrEmpty(filtreUI.Groupe) &&
                        !string.Equals(filtreUI.Groupe, rapportTraitement.Groupe))
                    {
                        estRapportValide = false;
                    }

                    if (!EnumerableHelper.IsNullOrEmpty(filtreUI.Secteur) &&
                        !string.Equals(filtreUI.Secteur, rapportTraitement.Secteur))
                    {
                        estRapportValide = false;
                    }

                    if (!EnumerableHelper.IsNullOrEmpty(filtreUI.Site) &&
                        !string.Equals(filtreUI.Site, rapportTraitement.Site))
                    {
                        estRapportValide = false;
                    }

                    if (estRapportValide)
                    {
                        listeRapportTraitementUIFiltre.Add(rapportTraitement);
                    }
                }
            }

            return listeRapportTraitementUIFiltre;
        }

        private static List<ConsultationRapportTraitementUI> ConstruireListeConsultationRapportTraitementUIIndiv(
            List<TreatmentReport> listeTreatmentReport)
        {
            var resultat = new List<ConsultationRapportTraitementUI>();

            foreach (var treatmentReport in listeTreatmentReport)
            {
                resultat.Add(ObtenirConsultationRapportTraitementUI(treatmentReport));
            }

            return resultat;
        }

        /// <summary>
        /// Builds one row per report and gathers client codes in a HashSet, so the service gets
        /// each code once. A report counts only when its Grouping matches a code in listeClient.
        /// </summary>
        private static List<ConsultationRapportTraitementUI> ConstruireListeConsultationRapportTraitementUIPrest(
            List<TreatmentReport> listeTreatmentReport, List<ClientV1> listeClient)
        {
            var resultat = new List<ConsultationRapportTraitementUI>();
            var listeCodeClient = new HashSet<string>();

            foreach (var treatmentReport in listeTreatmentReport)
            {
                resultat.Add(ObtenirConsultationRapportTraitementUI(treatmentReport));

                var codeClient = ObtenirCodeClient(listeClient, treatmentReport);
                // ObtenirCodeClient returns an empty string for a report without Grouping and null
                // when no client matches. This check skips both cases.
                if (!string.IsNullOrEmpty(codeClient))
                {
                    listeCodeClient.Add(codeClient);
                }
            }

            if (!listeCodeClient.IsEmpty())
            {
                var resultatListeClient = ObtenirListeClientRapportTraitement(listeCodeClient.ToList());

                // If the service call fails or returns no value, the rows are still returned, but
                // without folder details. Later filtering on group, sector, site or collaborator
                // will then reject them.
                if (resultatListeClient.IsSuccessAndNotNull)
                {
                    ValoriserInformationsConsultationRapportTraitementUI(resultat, resultatListeClient.Value);
                }
            }

            return resultat;
        }

        /// <summary>
        /// Asks the client service, resolved through the service provider with the shared external
        /// context, for the report details of the given client codes.
        /// </summary>
        private static BusinessResult<List<ClientRapportTraitementV1>> ObtenirListeClientRapportTraitement(
            IList<string> listeCodeClient)
        {
            return ServiceProvider.Instance.GetService<IClientsServiceV1>()
                                  .LireListeClientsRapportTraitement(ExternalServicesHelper.ExternalContextV1,
                                                                     listeCodeClient);
        }

        private static void ValoriserInformationsConsultationRapportTraitementUI(
            List<ConsultationRapportTraitementUI> listeConsultationRapportTraitementUI,
            List<ClientRapportTraitementV1> listeClientRapportTraitement)
        {
            // Caches clients by folder code so repeated codes skip the linear search. Codes not
            // found are not cached and are searched again each time they appear.
            var hashDossierVu = new Dictionary<string, ClientRapportTraitementV1>();

            foreach (var rapportTraitementUI in listeConsultationRapportTraitementUI.Where(
                crt => !string.IsNullOrEmpty(crt.CodeDossier)))
            {
                if (!hashDossierVu.TryGetValue(rapportTraitementUI.CodeDossier, out var clientRapportTraitement))
                {
                    clientRapportTraitement = listeClientRapportTraitement.Find(
                        (client) => string.Equals(client.CodeClient, rapportTraitementUI.CodeDossier, System.StringComparison.Ordinal));

                    if (clientRapportTraitement != null)
                    {
                        // The key is the client's code, which equals the row's folder code under
                        // the ordinal match, so later TryGetValue calls find it.
                        hashDossierVu.Add(clientRapportTraitement.CodeClient, clientRapportTraitement);
                    }
                }

                if (clientRapportTraitement != null)
                {
                    rapportTraitementUI.LibelleDossier =
                        clientRapportTraitement.LibelleDossierComptable;
                    rapportTraitementUI.Groupe =
                        clientRapportTraitement.CodeGroupe;
                    rapportTraitementUI.Secteur =
                        clientRapportTraitement.CodeSecteur;
                    rapportTraitementUI.Site =
                        clientRapportTraitement.CodeSite;
                    rapportTraitementUI.CollaborateurResponsable =
                        clientRapportTraitement.IdCollaborateurResponsable;
                }
            }
        }

        /// <summary>
        /// Rows whose type is GenerationSoldeCommunDossier get an empty folder code. That row then
        /// takes no folder enrichment and no folder label prefix. Every other row takes the
        /// report's Grouping.
        /// </summary>
        private static ConsultationRapportTraitementUI ObtenirConsultationRapportTraitementUI(
            TreatmentReport treatmentReport)
        {
            return new ConsultationRapportTraitementUI
                       {
                           RapportTraitement = treatmentReport,
                           CodeDossier = treatmentReport.TreatmentType.Id == EnumTreatmentType.GenerationSoldeCommunDossier
                                             .GetNumericValue()
                                             ? string.Empty
                                             : treatmentReport.Grouping
                       };
        }

        /// <summary>
        /// Returns the localized folder-code label followed by " : " when the row has a folder
        /// code, and null otherwise.
        /// </summary>
        public static string ObtenirSpecificLabel(ConsultationRapportTraitementUI consultationRapportTraitementUI)
        {
            if (!EnumerableHelper.IsNullOrEmpty(consultationRapportTraitementUI.CodeDossier))
            {
                return Lanlavik.ApplicationResources.Instance.GetStringByLanguage(
                           "ComptaGenerale.ComptaGenerale.Consultations.RapportTraitements.ConsultationRapportTraitementForm.CodeDossier",
                           CultureInfo.CurrentUICulture) + " : ";
            }

            return null;
        }

        /// <summary>
        /// Returns every EtatTraitement value except Tous, in the order Enum.GetValues yields them,
        /// which is ascending by underlying value.
        /// </summary>
        public static List<EtatTraitement> ListeEtatTraitementSaufValeurTous()
        {
            var resultat = new List<EtatTraitement>();

            foreach (EtatTraitement etatTraitement in System.Enum.GetValues(typeof(EtatTraitement)))
            {
                if (etatTraitement != EtatTraitement.Tous)
                {
                    resultat.Add(etatTraitement);
                }
            }

            return resultat;
        }

        /// <summary>
        /// Returns an empty string when the report is null or has no Grouping. Returns null when no
        /// client code equals Grouping by ordinal comparison, because Find yields null and ?.
        /// passes it on. listeClient must not be null when Grouping is set.
        /// </summary>
        private static string ObtenirCodeClient(List<ClientV1> listeClient, TreatmentReport treatmentReport)
        {
            string resultat = string.Empty;

            if (!string.IsNullOrEmpty(treatmentReport?.Grouping))
            {
                resultat = listeClient.Find(c => string.Compare(c.Code, treatmentReport.Grouping, System.StringComparison.Ordinal) == 0)
                    ?.Code;
            }

            return resultat;
        }

        /// <summary>
        /// Builds a new list on each call. EstSupprimable refuses deletion for these treatment
        /// types.
        /// </summary>
        public static List<Lanlavik.Compta.Common.LibrairiesTechniques.RapportsTraitements.Enumerations.EnumTreatmentType>
            ObtenirListeTypeNonSupprimables()
        {
            var resultat = new List<EnumTreatmentType>
                                {

                                    EnumTreatmentType.CalculTaux,
                                    EnumTreatmentType.CalculTauxPrestation,
                                    EnumTreatmentType.CompensationEntreDossiers,
                                    EnumTreatmentType.AnalyseEcriturePrestation,
                                    EnumTreatmentType.RejetEcritureBanqueExterneCAST,
                                    EnumTreatmentType.ArchivageExterne,
                                    EnumTreatmentType.LettrageEcheancierLoyer,
                                    EnumTreatmentType.AucunTratement
                                };

            return resultat;
        }

        /// <summary>
        /// Builds a new list on each call holding the numeric ids of the five ExportVersCoprofi
        /// treatment types.
        /// </summary>
        public static List<int> ObtenirListeIdTypeTraitementCoprofi()
        {
            var resultat = new List<int>
                                {
                                    EnumTreatmentType.ExportVersCoprofi.GetNumericValue(),
                                    EnumTreatmentType.ExportVersCoprofiBase.GetNumericValue(),
                                    EnumTreatmentType.ExportVersCoprofiAvecEcarts.GetNumericValue(),
                                    EnumTreatmentType.ExportVersCoprofiAvecMatching.GetNumericValue(),
                                    EnumTreatmentType.ExportVersCoprofiAvecMatchingResidus.GetNumericValue()
                                };
            return resultat;
        }
    }
}
