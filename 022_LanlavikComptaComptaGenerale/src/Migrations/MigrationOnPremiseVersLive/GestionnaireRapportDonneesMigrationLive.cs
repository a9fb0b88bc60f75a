/*
 * Keeps one treatment report in progress for the migration from on-premise to Live, and saves it
 * after every change. InitialiserRapport must run first: it creates the report and the parameter
 * object that wraps it, then saves. AlimenterRapport adds a message and saves again.
 * FinaliserRapport ends the report with the migration's result, saves it and clears the parameter
 * object. The report and its parameters are instance fields, so one instance tracks one report at
 * a time.
 */
using System;
using System.Collections.ObjectModel;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.Common.LibrairiesTechniques.RapportsTraitements;
using Lanlavik.Compta.Common.LibrairiesTechniques.RapportsTraitements.Enumerations;
using Lanlavik.ComponentModel;
using Lanlavik.Data;
using Lanlavik.Progiciel.ServiceModel;
using Lanlavik.Progiciel.Data.Treatment;
using Lanlavik.Progiciel.Treatment;
using Lanlavik.ServiceModel;
using Lanlavik.ServiceModel.Streaming;

namespace Lanlavik.Compta.ComptaGenerale.Migrations.MigrationOnPremiseVersLive
{
	public class GestionnaireRapportDonneesMigrationLive : IGestionnaireRapportDonneesMigrationLive
	{
        private TreatmentReport _rapportTraitement;
        private TreatmentReportParameters _parametresRapportTraitement;

        private ITreatmentReportService _treatmentReportService;
        /// <summary>
        /// The service is looked up on first use and cached for the life of the instance.
        /// </summary>
        private ITreatmentReportService TreatmentReportService
        {
            get
            {
                if (_treatmentReportService == null)
                {
                    _treatmentReportService = ServiceProviderHelper<ITreatmentReportService>.Instance;
                }

                return _treatmentReportService;
            }
        }

        /// <summary>
        /// The public overload always passes true as avecCRLF.
        /// </summary>
        public BusinessResult AlimenterRapport(string message)
        {
            return AlimenterRapport(message, true);
        }

        public BusinessResult FinaliserRapport(BusinessResult businessResult)
        {
            Requires.NotNull(businessResult, nameof(businessResult));

            // A missing report is a misuse of the call order, so it throws instead of returning an
            // error result.
            if (_rapportTraitement == null)
            {
                throw new InvalidOperationException(Lanlavik.ApplicationResources.Instance.GetString("ComptaGenerale.Migrations.MigrationOnPremiseVersLive.GestionnaireRapportExportDonneesOnPremiseVersLive.AucunRapportEnCours"));
            }

            // The report is ended before the save, so the stored version carries its final state.
            RapportTraitementHelper.TerminerRapport(_rapportTraitement, businessResult);
            var businessResultSauvegardeRapport = SauvegarderRapport();
            // Only the parameter object is cleared here; _rapportTraitement keeps pointing to the
            // finished report.
            ReinitaliserRapport();

            return businessResultSauvegardeRapport;
        }

        public BusinessResult InitialiserRapport()
        {
            var businessResult = new BusinessResult();

            // Any exception during creation or the first save becomes an ErreurInattendue error,
            // and the exception itself is dropped. If the failure comes after Creer, the report
            // field may already be set.
            try
            {
                _rapportTraitement = RapportTraitementHelper.Creer(
                    ClientContext.Current.DomainId,
                    string.Empty,
                    ClientContext.Current.AuthenticatedUser.Login,
                    Lanlavik.ApplicationResources.Instance.GetString("ComptaGenerale.Migrations.MigrationOnPremiseVersLive.GestionnaireRapportExportDonneesOnPremiseVersLive.TitreRapport"),
                    System.Environment.MachineName,
                    EnumTreatmentType.inconnu);
                // The report starts with an empty information collection.
                _rapportTraitement.TreatmentReportInformations = new Collection<TreatmentReportInformation>();

                // This must come after _rapportTraitement is assigned, because it wraps that
                // report and throws when it is null.
                InitialiserParametresRapportTraitement();
                businessResult.Merge(SauvegarderRapport());
            }
            catch (Exception)
            {
                businessResult.AddError(COBusinessErrorKinds.ErreurInattendue, Lanlavik.ApplicationResources.Instance.GetString(@"ComptaGenerale.Migrations.MigrationOnPremiseVersLive.GestionnaireRapportExportDonneesOnPremiseVersLive.EchecCreationRapport"));
            }

            return businessResult;
        }

        private void ReinitaliserRapport()
        {
            _parametresRapportTraitement = null;
        }

        private BusinessResult AlimenterRapport(string message, bool avecCRLF)
        {
            if (_rapportTraitement == null)
            {
                throw new InvalidOperationException(Lanlavik.ApplicationResources.Instance.GetString("ComptaGenerale.Migrations.MigrationOnPremiseVersLive.GestionnaireRapportExportDonneesOnPremiseVersLive.AucunRapportEnCours"));
            }

            var businessResult = new BusinessResult();

            // A null or empty message skips both service calls and returns an empty, successful
            // result.
            if (!string.IsNullOrEmpty(message))
            {
                RapportTraitementHelper.CompleterCommentaireRapport(_rapportTraitement, message, avecCRLF);
                // The comment is sent through CompleteComments, and then the whole report is saved
                // as well. A null response is ignored, not treated as an error.
                using (StreamResponse response = TreatmentReportService.CompleteComments(_parametresRapportTraitement))
                {
                    if (response != null)
                    {
                        businessResult.Merge(response.Br);
                    }
                }

                businessResult.Merge(SauvegarderRapport());
            }

            return businessResult;
        }

        private void InitialiserParametresRapportTraitement()
        {
            if (_rapportTraitement != null)
            {
                _parametresRapportTraitement = new TreatmentReportParameters
                {
                    TreatmentReports = new System.Collections.Generic.List<TreatmentReport> { _rapportTraitement }
                };
            }
            else
            {
                throw new InvalidOperationException(Lanlavik.ApplicationResources.Instance.GetString("ComptaGenerale.Migrations.MigrationOnPremiseVersLive.GestionnaireRapportExportDonneesOnPremiseVersLive.AucunRapportEnCours"));
            }
        }

        private BusinessResult SauvegarderRapport()
        {
            var businessResult = new BusinessResult();

            // It saves whatever the shared parameter object holds, and a null response gives an
            // empty, successful result.
            using (StreamResponse response = TreatmentReportService.Save(_parametresRapportTraitement))
            {
                if (response != null)
                {
                    businessResult.Merge(response.Br);
                }
            }

            return businessResult;
        }
    }
}
