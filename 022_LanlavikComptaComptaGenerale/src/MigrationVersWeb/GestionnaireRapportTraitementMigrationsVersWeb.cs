/*
 * Builds and stores the treatment reports for a migration to the web. CreerRapportTraitement
 * creates a report from the current client context and saves it at once. The Ajouter* methods
 * write text blocks onto the in-memory report: a heading line, then one line per item.
 * TerminerRapportTraitement adds the violation sections, ends the report and saves it again. Each
 * service call wraps the single report in a TreatmentReportParameters object and merges the
 * response's BusinessResult, so failures come back as results and are not thrown.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Lanlavik.Compta.ComptaGenerale.MigrationsVersWeb.Immobilisations;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.Common.LibrairiesTechniques.RapportsTraitements;
using Lanlavik.Compta.Common.LibrairiesTechniques.RapportsTraitements.Enumerations;
using Lanlavik.Compta.ComptaGenerale.MigrationsVersWeb;
using Lanlavik.Data;
using Lanlavik.Progiciel.Data.Treatment;
using Lanlavik.Progiciel.ServiceModel;
using Lanlavik.Progiciel.Treatment;
using Lanlavik.ServiceModel;
using Lanlavik.ServiceModel.Streaming;
using Lanlavik.Compta.ComptaGenerale.MigrationsVersWeb.Immobilisations;

namespace Lanlavik.Compta.ComptaGenerale.MigrationVersWeb
{
    internal static class GestionnaireRapportTraitementMigrationsVersWeb
    {
        internal static BusinessResult<TreatmentReport> CreerRapportTraitement(string titre, string codeDossier, EnumTreatmentType typeTraitement)
        {
            // The report is filled from ClientContext.Current (domain, user login) and the local
            // machine name, with null as the last argument to Creer.
            var businessResult = new BusinessResult<TreatmentReport>() { Value = RapportTraitementHelper.Creer(ClientContext.Current.DomainId, codeDossier, ClientContext.Current.AuthenticatedUser.Login, titre, System.Environment.MachineName, typeTraitement, null) };
            // A failed save is only merged into the result, and Value still holds the report, so
            // callers must check IsSuccess rather than Value.
            businessResult.Merge(SauvegarderRapportTraitement(businessResult.Value));

            return businessResult;
        }

        /// <summary>
        /// Writes the comment onto the report in memory, then sends it through CompleteComments
        /// instead of the full Save that SauvegarderRapportTraitement uses.
        /// </summary>
        internal static BusinessResult CompleterCommentaireRapportTraitement(TreatmentReport treatmentReport, string commentaire)
        {
            var businessResult = new BusinessResult();

            RapportTraitementHelper.CompleterCommentaireRapport(treatmentReport, commentaire);
            var treatmentReportParameters = new TreatmentReportParameters { TreatmentReports = new List<TreatmentReport> { treatmentReport } };

            using (StreamResponse response = ServiceProviderHelper<ITreatmentReportService>.Instance.CompleteComments(treatmentReportParameters))
            {
                businessResult.Merge(response.Br);
            }

            return businessResult;
        }

        /// <summary>
        /// The incoming businessResult is the migration's outcome and is only read. The returned
        /// result holds just the outcome of the final save.
        /// </summary>
        internal static BusinessResult TerminerRapportTraitement(TreatmentReport treatmentReport, BusinessResult businessResult)
        {
            var businessResultLocal = new BusinessResult();

            // There are three passes in a fixed order: warnings, non-exportable data, then
            // unexpected errors. Each pass has its own heading, and a kind with no violations adds
            // nothing.
            AjouterViolations(treatmentReport, businessResult.AllViolations(COBusinessErrorKinds.DonneExportableAvecAvertissement), ApplicationResources.Instance.GetString("MigrationsVersWeb.MigrationImmobilisationsVersWeb.WarningImportRapportTraitement"));
            AjouterViolations(treatmentReport, businessResult.AllViolations(COBusinessErrorKinds.DonneNonExportable), ApplicationResources.Instance.GetString("MigrationsVersWeb.MigrationImmobilisationsVersWeb.ErreurImportRapportTraitement"));
            AjouterViolations(treatmentReport, businessResult.AllViolations(COBusinessErrorKinds.ErreurInattendue), ApplicationResources.Instance.GetString("MigrationsVersWeb.MigrationImmobilisationsVersWeb.ErreurBloquanteImportRapportTraitement"));

            // The violation sections are written before the report is ended and saved, so the
            // saved report contains them.
            RapportTraitementHelper.TerminerRapport(treatmentReport, businessResult);

            businessResultLocal.Merge(SauvegarderRapportTraitement(treatmentReport));

            return businessResultLocal;
        }

        /// <summary>
        /// Only assets whose Assignement is set are listed. For example, 3 assets with 1 assigned
        /// give a heading, one asset line, a blank line and the closing warning. If none is
        /// assigned, the report is left untouched.
        /// </summary>
        internal static void AjouterSectionInformationCession(TreatmentReport treatmentReport, List<FixedAssetImport> fixedAssetImports)
        {
            if (fixedAssetImports.Any(x => x.Assignement != null))
            {
                var toutesLesLignes = fixedAssetImports
                    .Where(x => x.Assignement != null)
                    .Select(
                        x => ApplicationResources.Instance.GetString(
                            "MigrationsVersWeb.MigrationImmobilisationsVersWeb.MessageInformationImmobilisationCedee",
                            MigrationVersWebHelper.ObtenirIdentifiantMetierImmobilisation(x))).ToList();
                // The blank line separates the asset list from the closing warning in the section
                // text.
                toutesLesLignes.Add(string.Empty);
                toutesLesLignes.Add(ApplicationResources.Instance.GetString(
                            "MigrationsVersWeb.MigrationImmobilisationsVersWeb.MessageAvertissementImmobilisationCedeeImmeubleAModifier"));

                AjouterSectionInformations(treatmentReport,
                    ApplicationResources.Instance.GetString(
                        "MigrationsVersWeb.MigrationImmobilisationsVersWeb.InformationImportRapportTraitementCession"),
                        toutesLesLignes);
            }
        }

        /// <summary>
        /// Every element of fixedAssetImports gets a line, and no filtering happens here. An empty
        /// list adds no section.
        /// </summary>
        internal static void AjouterSectionInformationVehicules(TreatmentReport treatmentReport, List<FixedAssetImport> fixedAssetImports)
        {
            var toutesLesLignes = new List<string>();
            if (fixedAssetImports.Any())
            {
                toutesLesLignes.AddRange(fixedAssetImports.Select(x => ApplicationResources.Instance.GetString("MigrationsVersWeb.MigrationImmobilisationsVersWeb.MessageInformationImmobilisationVehicule",
                    MigrationVersWebHelper.ObtenirLibelleImmoVehicule(x),
                    MigrationVersWebHelper.ObtenirIdentifiantMetierImmobilisation(x))));

                toutesLesLignes.Add(string.Empty);
                toutesLesLignes.Add(ApplicationResources.Instance.GetString("MigrationsVersWeb.MigrationImmobilisationsVersWeb.MessageAvertissementImmobilisationVehiculesAVerifier"));

                AjouterSectionInformations(treatmentReport,
                            ApplicationResources.Instance.GetString(
                                "MigrationsVersWeb.MigrationImmobilisationsVersWeb.InformationImportRapportTraitementVehicules"),
                                toutesLesLignes);
            }

        }

        /// <summary>
        /// Builds one string: the heading, then each line, each ended by AppendLine. For example,
        /// heading "T" with lines ["a", ""] gives three lines, the last one empty. This calls
        /// CompleterCommentaireRapport without the boolean argument that AjouterViolations passes.
        /// </summary>
        internal static void AjouterSectionInformations(TreatmentReport treatmentReport, string titreSection, List<string> lignes)
        {
            var stringBuilder = new StringBuilder();
            stringBuilder.AppendLine(titreSection);

            foreach (var ligne in lignes)
            {
                stringBuilder.AppendLine(ligne);
            }

            RapportTraitementHelper.CompleterCommentaireRapport(treatmentReport, stringBuilder.ToString());
        }

        /// <summary>
        /// A null or empty collection adds nothing. Otherwise the heading is followed by one line
        /// per violation message.
        /// </summary>
        internal static void AjouterViolations(TreatmentReport treatmentReport, BusinessViolationCollection violations, string entete)
        {
            if (violations.IsNotNullOrEmpty() && violations.Count > 0)
            {
                var stringBuilder = new StringBuilder();
                stringBuilder.AppendLine(entete);

                foreach (var violation in violations)
                {
                    stringBuilder.AppendLine(violation.Message);
                }

                // Unlike AjouterSectionInformations, this passes true as the third argument.
                RapportTraitementHelper.CompleterCommentaireRapport(treatmentReport, stringBuilder.ToString(), true);
            }
        }

        /// <summary>
        /// The StreamResponse is disposed once its BusinessResult has been merged.
        /// </summary>
        private static BusinessResult SauvegarderRapportTraitement(TreatmentReport treatmentReport)
        {
            var businessResult = new BusinessResult();

            var treatmentReportParameters = new TreatmentReportParameters { TreatmentReports = new List<TreatmentReport> { treatmentReport } };
            using (StreamResponse response = ServiceProviderHelper<ITreatmentReportService>.Instance.Save(treatmentReportParameters))
            {
                businessResult.Merge(response.Br);
            }

            return businessResult;
        }
    }
}
