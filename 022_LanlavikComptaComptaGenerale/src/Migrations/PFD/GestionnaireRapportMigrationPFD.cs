/*
 * Manages the treatment report for PFD document recovery. InitialiserRapport creates a report,
 * builds its parameters and saves it. AlimenterRapport adds comments and saves after each one.
 * FinaliserRapport closes the report, returns its id and clears the parameters. The report and its
 * parameters are instance state shared by these calls, so InitialiserRapport must run first;
 * otherwise the others throw InvalidOperationException. The report service is resolved lazily and
 * then kept.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers;
using Lanlavik.Compta.ComptaGenerale.Migrations.GEF;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.Common.LibrairiesTechniques.RapportsTraitements;
using Lanlavik.Data;
using Lanlavik.Progiciel.ServiceModel;
using Lanlavik.Progiciel.Treatment;
using Lanlavik.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.Migrations.PFD
{
    public class GestionnaireRapportMigrationPFD : IGestionnaireRapportMigrationDocument
    {
        #region Champs privés

        /// <summary>
        /// Current report. It is set by InitialiserRapport and checked by every public method
        /// except ObtenirRapport.
        /// </summary>
        private Lanlavik.Progiciel.Data.Treatment.TreatmentReport _rapportTraitement;

        /// <summary>
        /// Parameters wrapping the current report. The save and comment calls send these, and
        /// FinaliserRapport sets them back to null.
        /// </summary>
        private TreatmentReportParameters _parametresRapportTraitement;

        private ITreatmentReportService _treatmentReportService;

        #endregion Champs privés

        private ITreatmentReportService TreatmentReportService
        {
            // Resolved on first use and cached for the lifetime of this manager.
            get => _treatmentReportService ?? (_treatmentReportService = ServiceProviderHelper<ITreatmentReportService>.Instance);
        }

        private static string ConstruireTitreRapport()
        {
            return ApplicationResources.Instance.GetString("Migration.PFD.GestionnaireRapportMigrationPFD.TitreRapport");
        }

        /// <summary>
        /// Wraps the single current report in a one-element parameter list. It throws if no report
        /// exists, so it must follow the report's creation.
        /// </summary>
        private void InitialiserParametresRapportTraitement()
        {
            if (_rapportTraitement != null)
            {
                _parametresRapportTraitement = new TreatmentReportParameters
                {
                    TreatmentReports = new List<Progiciel.Data.Treatment.TreatmentReport> { _rapportTraitement }
                };
            }
            else
            {
                throw new InvalidOperationException("Aucun rapport de traitement de récupération PFD en cours.");
            }
        }

        /// <summary>
        /// Méthode d'ajout d'un message pour compléter le rapport de traitement de récupération PFd
        /// </summary>
        private BusinessResult AlimenterRapport(string message, bool avecCRLF)
        {
            // Checks only the report, not the parameters.
            if (_rapportTraitement == null)
            {
                throw new InvalidOperationException("Aucun rapport de traitement de récupération PFD en cours.");
            }

            BusinessResult result = new BusinessResult();

            // A null or empty message is a no-op that returns a successful result, and nothing is
            // saved.
            if (!string.IsNullOrEmpty(message))
            {
                // The message is appended locally first, then the comment is sent through the
                // service.
                RapportTraitementHelper.CompleterCommentaireRapport(_rapportTraitement, message, avecCRLF);

                using (var response = TreatmentReportService.CompleteComments(_parametresRapportTraitement))
                {
                    // A null response from the service is tolerated and adds nothing to the
                    // result.
                    if (response != null)
                    {
                        result.Merge(response.Br);
                    }
                }

                // The report is saved after each added message, and errors from both the comment
                // call and the save end up in one result.
                result.Merge(SauvegarderRapport());
            }

            return result;
        }

        private void ReinitaliserRapport()
        {
            _parametresRapportTraitement = null;
        }

        private BusinessResult SauvegarderRapport()
        {
            var result = new BusinessResult();

            using (var response = TreatmentReportService.Save(_parametresRapportTraitement))
            {
                if (response != null)
                {
                    result.Merge(response.Br);
                }
            }

            return result;
        }

        public BusinessResult AlimenterRapport(string message)
        {
            // The public overload always appends with a line break.
            return AlimenterRapport(message, true);
        }

        /// <summary>
        /// Méthode de prise en compte en fin de traitement des erreurs de récupération dans le rapport
        /// </summary>
        /// <returns>Un indicateur de résultat et l'id du rapport généré</returns>
        public BusinessResult<Guid?> FinaliserRapport(BusinessResult businessResult)
        {
            // Order matters here: the report is closed with the given result and then saved, and
            // only after that are the parameters cleared. The returned id is read from the
            // parameters before they are cleared. It is null if the list has no first element.
            Requires.NotNull(businessResult, nameof(businessResult));

            if (_rapportTraitement == null)
            {
                throw new InvalidOperationException("Aucun rapport de traitement de récupération PFD en cours.");
            }

            RapportTraitementHelper.TerminerRapport(_rapportTraitement, businessResult);

            var result = new BusinessResult<Guid?>();

            result.Value = _parametresRapportTraitement.TreatmentReports.FirstOrDefault()?.Id;

            result.Merge(SauvegarderRapport());

            ReinitaliserRapport();

            return result;
        }

        /// <summary>
        /// Méthode d'initialisation du rapport de traitement de récupération PFD
        /// </summary>
        public BusinessResult InitialiserRapport(string grouping)
        {
            var result = new BusinessResult();

            try
            {
                // Creates a new report each time, replacing any current one. The report is tied to
                // the client context's domain and user and to the machine name.
                _rapportTraitement
                    = RapportTraitementHelper.Creer(
                        ClientContext.Current.DomainId,
                        grouping,
                        ClientContext.Current.AuthenticatedUser.Login,
                        ConstruireTitreRapport(),
                        Environment.MachineName,
                        Lanlavik.Compta.Common.LibrairiesTechniques.RapportsTraitements.Enumerations.EnumTreatmentType.Location);

                // Starts with an empty information collection so that later additions have a list
                // to go into.
                _rapportTraitement.TreatmentReportInformations = new System.Collections.ObjectModel.Collection<Progiciel.Data.Treatment.TreatmentReportInformation>();

                InitialiserParametresRapportTraitement();

                // The report is saved right after creation, so it exists on the service before any
                // message is added.
                result.Merge(SauvegarderRapport());
            }
            catch (Exception)
            {
                result.AddError(COBusinessErrorKinds.ErreurInattendue, "Echec à la création du rapport de traitement de récupération PFD.");
            }

            return result;
        }

        /// <summary>
        /// Méthode d'obtention du rapport en cours
        /// </summary>
        /// <returns>Le rapport en cours</returns>
        public BusinessResult<Lanlavik.Progiciel.Data.Treatment.TreatmentReport> ObtenirRapport()
        {
            // Never fails: the value is null when no report has been started.
            return new BusinessResult<Lanlavik.Progiciel.Data.Treatment.TreatmentReport>
            {
                Value = _rapportTraitement
            };
        }
    }
}
