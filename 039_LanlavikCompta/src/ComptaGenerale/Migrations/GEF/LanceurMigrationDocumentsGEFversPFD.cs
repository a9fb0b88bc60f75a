/*
 * Wires a command that asks the GEF migration service to move dossier documents from GEF to PFD,
 * then shows the resulting treatment report. The command's execute handler calls the service and
 * passes its result to GestionDuRapportDeMigration. That method turns the returned report id into
 * TreatmentReport criteria, loads the report as a stream through ITreatmentReportService,
 * deserializes it and opens the first report in a detail dialog. Nothing is shown when the
 * migration fails, returns no id, or the loaded response holds no report.
 */
using Lanlavik.Compta.Common.LibrairiesTechniques.RapportsTraitements.Enumerations;
using Lanlavik.Data;
using Lanlavik.Progiciel.Data.Treatment;
using Lanlavik.Progiciel.ServiceModel;
using Lanlavik.Progiciel.Windows.Controls.Treatment;
using Lanlavik.ServiceModel;
using Lanlavik.Windows.Input;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using Lanlavik.Progiciel.Treatment;
using Lanlavik.ServiceModel.Streaming;

namespace Lanlavik.Compta.ComptaGenerale.Migrations.GEF
{
    /// <summary>
    /// Lance la migration des documents GEF vers PFD
    /// </summary>
    public static class LanceurMigrationDocumentsGEFversPFD
    {
        /// <summary>
        /// Permet d'afficher le rapport de la migration dans une fanêtre
        /// </summary>
        /// <param name="brMigration">Résultat de la migration</param>
        private static void GestionDuRapportDeMigration (BusinessResult<Guid?> brMigration)
        {
            // The migration result carries the id of the treatment report. Without a successful,
            // non-null result there is nothing to look up, so the method returns without any
            // message.
            if (brMigration.IsSuccessAndNotNull)
            {
                // The criteria identify the report by the current domain, the id returned by the
                // migration and the MigrationDocumentsWebApiGED treatment type, whose numeric
                // value is narrowed to short.
                TreatmentReport treatmentReportCriteria = new TreatmentReport
                {
                    DomainId = ClientContext.Current.DomainId,
                    Id = brMigration.Value.Value,
                    TreatmentType = new TreatmentType
                    {
                        Id = (short) EnumHelper.GetNumericValue(
                            EnumTreatmentType.MigrationDocumentsWebApiGED
                        )
                    }
                };
                // The service returns the report as a raw stream, so it must be read back with a
                // DataContractSerializer built for TreatmentReportResponse.
                DataContractSerializer serializer =
                    new DataContractSerializer(typeof(TreatmentReportResponse));
                ITreatmentReportService treatmentReportService = 
                    ServiceProviderHelper<ITreatmentReportService>.Instance;
                using StreamResponse streamResponse = treatmentReportService.Load(
                    new TreatmentReportParameters
                    {
                        TreatmentReports = new List<TreatmentReport> { treatmentReportCriteria }
                    });
                // The using declaration disposes the stream response when the block ends; a null
                // response skips deserialization entirely.
                if (streamResponse is not null)
                {
                    TreatmentReportResponse response =
                        (TreatmentReportResponse)serializer.ReadObject(streamResponse.Stream);
                    // Only the first report is displayed, even if the response contains several.
                    if (response is not null &&
                        !response.TreatmentReports.IsNullOrEmpty())
                    {
                        TreatmentDetailForm.ShowDialog(new TreatmentDetailParameters
                        {
                            TreatmentReport = response.TreatmentReports.FirstOrDefault()
                        });
                    }
                }
            }
        }

        #region Public methods
        /// <summary>
        /// Fabrique un delegate command pour migrer les documents
        /// </summary>
        /// <param name="commandOwnerType">Type propriétaire de l'objet commande</param>
        /// <returns>La commande migrer les documents</returns>
        public static DelegateCommand CreerDelegateCommandMigrerDocumentsGEFversPFD(Type commandOwnerType)
        {
            // The execute delegate ignores the command parameter, so the command behaves the same
            // wherever it is bound.
            return new DelegateCommand(
                "MigrerDocumentsGEFversPFDCommand", commandOwnerType,
                MigrerDocumentsGEFversPFDCommand_Execute
            );
        }
        #endregion


        #region Private Methods

        /// <summary>
        /// Permet d'executer la commande de migration
        /// </summary>
        /// <param name="parameter">Les paramètres à associer à la commande</param>
        private static void MigrerDocumentsGEFversPFDCommand_Execute(object parameter)
        {
            // The service call returns its result directly, so the migration has completed before
            // the report is loaded and displayed.
            GestionDuRapportDeMigration(
                    ServiceProviderHelper<IMigrationGEFService>.Instance.LancerMigrationListeDossier(
                        TypeDocumentMigrationGEF.DocumentDossierGEFVersPFD, -1
                    )
                );
        }
        #endregion
    }
}
