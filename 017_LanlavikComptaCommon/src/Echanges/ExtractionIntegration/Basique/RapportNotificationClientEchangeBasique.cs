/*
 * Keeps a treatment report on the report service in step with a basic exchange, keyed by the
 * domain, the definition's report type and LinkedId. CreerRapport loads or creates the report
 * before writing the opening message. EcrireDansRapport sends text through CompleteComments, while
 * AppliquerStatutRapport and CloturerRapport load the report, change its state and save it back.
 * Loading reads a DataContract-serialized TreatmentReportResponse from the stream returned by
 * Load. LinkedId must therefore be set before use; with an empty LinkedId no text reaches the
 * report.
 */
using System;
using System.Runtime.Serialization;
using Lanlavik.Compta.Common.LibrairiesTechniques.RapportsTraitements.Enumerations;
using Lanlavik.Data;
using Lanlavik.Progiciel.Data.Treatment;
using Lanlavik.Progiciel.ServiceModel;
using Lanlavik.Progiciel.Treatment;
using Lanlavik.ServiceModel;
using Lanlavik.ServiceModel.Streaming;
using System.Reflection;
using System.Collections.Generic;
using System.Linq;

namespace Lanlavik.Compta.Common.Echanges.ExtractionIntegration.Basique
{
    public class RapportNotificationClientEchangeBasique<TNotification> : RapportNotificationEchangeBasique<TNotification>, IGestionRapportEchangeBasique
        where TNotification : NotificationEchangeBasique, new()
    {
        public RapportNotificationClientEchangeBasique(Guid idTraitement, DefinitionEchangeBasique definition) : base(idTraitement, definition) { }

        /// <summary>
        /// The closing message is written first, and the report is updated and saved only if that
        /// write succeeds.
        /// </summary>
        public void CloturerRapport(string messageDeCloture)
        {
            var resultat = EcrireDansRapport(messageDeCloture);
            if (resultat.IsSuccess)
            {
                // Lookup entry identified by domain, type and LinkedId; if loading finds nothing,
                // this entry is what gets saved.
                var treatmentReport = new TreatmentReport()
                {
                    DomainId = ClientContext.Current.DomainId,
                    TreatmentType = new TreatmentType(),
                    Id = LinkedId
                };
                // The report type id is the numeric value of the definition's TypeRapport,
                // narrowed to short.
                treatmentReport.TreatmentType.Id = (short)EnumHelper.GetNumericValue<EnumTreatmentType>(Definition.TypeRapport);

                var parameters = new TreatmentReportParameters();
                parameters.TreatmentReports = new System.Collections.Generic.List<TreatmentReport>();
                parameters.TreatmentReports.Add(treatmentReport);

                TreatmentReportResponse rapport = null;
                using (var bytes = ServiceProviderHelper<ITreatmentReportService>.Instance.Load(parameters))
                {
                    if (bytes != null)
                    {
                        // The stream is deserialized only while the merged service result is still
                        // successful.
                        resultat.Merge(bytes.Br);
                        if (resultat.IsSuccess)
                        {
                            var serializer = new DataContractSerializer(typeof(TreatmentReportResponse));
                            rapport = (TreatmentReportResponse)serializer.ReadObject(bytes.Stream);
                        }
                    }
                }

                // Only the first returned report is used. A report still InProgress becomes
                // Success, while any other state, such as one set earlier by
                // AppliquerStatutRapport, is kept; EndDate is stamped in every case.
                if (resultat.IsSuccess && rapport != null && rapport.TreatmentReports.Any())
                {
                    var treatmentState = rapport.TreatmentReports[0];
                    if (treatmentState.TreatmentState == TreatmentState.InProgress)
                    {
                        treatmentState.TreatmentState = TreatmentState.Success;
                    }
                    treatmentState.EndDate = DateTime.Now;

                    // The lookup entry is replaced by the loaded report, so the save below sends
                    // the full report rather than the key-only entry.
                    if (!parameters.TreatmentReports.IsNullOrEmpty())
                    {
                        parameters.TreatmentReports.Clear();
                    }
                    parameters.TreatmentReports.Add(treatmentState);
                }

                using (var bytes = ServiceProviderHelper<ITreatmentReportService>.Instance.Save(parameters))
                {
                    resultat.Merge(bytes.Br);
                }
            }
        }

        public void CreerRapport(string messageDouverture)
        {
            // The opening message is written only once the report exists, whether it was loaded or
            // newly saved.
            var res = CreerRapportSiBesoin();
            if (res.IsSuccess)
            {
                EcrireDansRapport(messageDouverture);
            }
        }

        /// <summary>
        /// Value stays null when the service returns no stream, reports a failure, or returns an
        /// empty list; CreerRapportSiBesoin treats a null Value as no report yet.
        /// </summary>
        private BusinessResult<TreatmentReport> ChargerRapport()
        {
            var result = new BusinessResult<TreatmentReport>();

            // Etape 2 : Chercher le rapport
            var rapport = new TreatmentReport()
            {
                DomainId = ClientContext.Current.DomainId,
                TreatmentType = new TreatmentType() { Id = (short)EnumHelper.GetNumericValue<EnumTreatmentType>(this.Definition.TypeRapport) },
                Id = this.LinkedId,
                VersionApplication = Assembly.GetExecutingAssembly().GetName().Version.ToString()
            };

            var serializer = new DataContractSerializer(typeof(TreatmentReportResponse));
            var service = ServiceProviderHelper<ITreatmentReportService>.Instance;
            var parameters = new TreatmentReportParameters();
            parameters.TreatmentReports = new System.Collections.Generic.List<TreatmentReport>() { rapport };

            using (var bytes = service.Load(parameters))
            {
                if (bytes != null)
                {
                    result.Merge(bytes.Br);
                    if (result.IsSuccess)
                    {
                        var response = (TreatmentReportResponse)serializer.ReadObject(bytes.Stream);
                        if (response != null && !response.TreatmentReports.IsNullOrEmpty())
                        {
                            result.Value = response.TreatmentReports[0];
                        }
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Met à jour le statut du rapport
        /// </summary>
        /// <param name="etat">L'état de fin de traitement</param>
        protected override void AppliquerStatutRapport(TreatmentState etat)
        {
            // Only an existing report is updated; when loading fails or finds nothing, no save is
            // made.
            var result = ChargerRapport();

            if (result.IsSuccess && result.Value != null)
            {
                result.Value.TreatmentState = etat;

                var parameters = new TreatmentReportParameters();
                parameters.TreatmentReports = new List<TreatmentReport>();
                parameters.TreatmentReports.Add(result.Value);

                ServiceProviderHelper<ITreatmentReportService>.Instance.Save(parameters);
            }
        }

        protected override BusinessResult EcrireDansRapport(string contenuRapport)
        {
            var returnBr = new BusinessResult();
            // Nothing is sent for empty text or an empty LinkedId, and the result returned then
            // has nothing merged into it.
            if (!StringHelper.IsNullOrEmpty(contenuRapport) && !GuidHelper.IsNullOrEmpty(LinkedId))
            {
                // On retire les \r\n de fin de chaine s'ils existent
                var txt = contenuRapport.TrimEnd(new char[] { '\r', '\n' });
                // txt has lost its trailing CR and LF characters and gets one NewLine back below.
                // So "Fin\r\n\r\n" is written as "Fin" followed by a single line break.
                var type = new TreatmentType();
                type.Id = (short)EnumHelper.GetNumericValue<EnumTreatmentType>(Definition.TypeRapport);
                // Etape 1 : écrit le contenu dans le rapport
                var rapport = new TreatmentReport()
                {
                    DomainId = ClientContext.Current.DomainId,
                    TreatmentType = type,
                    Id = LinkedId,
                    Comment = (txt + Environment.NewLine).ToCharArray(),
                    VersionApplication = Assembly.GetExecutingAssembly().GetName().Version.ToString()
                };

                // The comment goes out as a char array through CompleteComments, under the same
                // domain, type and LinkedId key as the load and save calls.
                var service = ServiceProviderHelper<ITreatmentReportService>.Instance;
                var parameters = new TreatmentReportParameters();
                parameters.TreatmentReports = new List<TreatmentReport>() { rapport };

                using (StreamResponse bytes = service.CompleteComments(parameters))
                {
                    if (bytes != null)
                    {
                        returnBr.Merge(bytes.Br);
                    }
                }
            }
            return returnBr;
        }

        /// <summary>
        /// This runs only while Rapport is null; a failed load leaves it null, so a later call
        /// tries again.
        /// </summary>
        protected override BusinessResult CreerRapportSiBesoin()
        {
            var res = new BusinessResult();
            if (this.Rapport == null)
            {
                var result = ChargerRapport();
                res.Merge(result);

                if (res.IsSuccess)
                {
                    if (result.Value != null)
                    {
                        this.Rapport = result.Value;
                    }
                    else
                    {
                        // No report exists yet, so a new one is started InProgress with the
                        // definition's user code and title, the machine name and the current time.
                        this.Rapport = new TreatmentReport()
                        {
                            DomainId = ClientContext.Current.DomainId,
                            Grouping = null,
                            UserCode = this.Definition.CodeUtilisateur,
                            Title = this.Definition.TitreRapport,
                            ComputerName = System.Environment.MachineName,
                            StartDate = DateTime.Now,
                            TreatmentState = Progiciel.Data.Treatment.TreatmentState.InProgress,
                            Id = System.Guid.NewGuid(),
                            FunctionalId = LinkedId,
                            TreatmentType = new TreatmentType()
                            {
                                Id = (short)EnumHelper.GetNumericValue<EnumTreatmentType>(this.Definition.TypeRapport),
                                TreatmentTypeValue = EnumHelper.GetResourceString<EnumTreatmentType>(this.Definition.TypeRapport)
                            },
                            VersionApplication = Assembly.GetExecutingAssembly().GetName().Version.ToString(),
                        };
                        // The generated Guid is replaced, so Id and FunctionalId both equal
                        // LinkedId and later lookups by LinkedId find this report.
                        this.Rapport.Id = LinkedId;

                        var parameters = new TreatmentReportParameters();
                        parameters.TreatmentReports = new System.Collections.Generic.List<TreatmentReport>();
                        parameters.TreatmentReports.Add(Rapport);
                        using (StreamResponse bytes = ServiceProviderHelper<ITreatmentReportService>.Instance.Save(parameters))
                        {
                            res.Merge(bytes.Br);
                        }
                    }
                }
            }
            return res;
        }
    }
}
