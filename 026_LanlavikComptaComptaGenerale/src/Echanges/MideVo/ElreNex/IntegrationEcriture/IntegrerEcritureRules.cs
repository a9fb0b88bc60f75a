/*
 * Sends a telemetry event for file-integration steps. Both public Tracer overloads funnel into one
 * private method that names the event after the given source and attaches the folder and export
 * identifiers.
 */
using System;
using Lanlavik.Compta.Common;
using Lanlavik.Data;
using Lanlavik.Diagnostics.Tracing;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.MideVo.ElreNex.IntegrationEcriture
{
    public static class IntegrerEcritureRules
    {
        public static void Tracer(string sourceTrace, ElreNexNotification dto, BusinessResult brTraitement)
        {
            Tracer(sourceTrace, brTraitement, dto.DossierId, dto.ExerciceGuid, dto.ExportGuid, dto.ExportId, dto.NomFichier);
        }

        public static void Tracer(string sourceTrace, Guid dossierId, BusinessResult brTraitement)
        {
            // Without a notification, the exercise, export and file values stay null and are
            // traced as empty strings.
            Tracer(sourceTrace, brTraitement, dossierId);
        }

        private static void Tracer(string sourceTrace, BusinessResult br, Guid dossierId, Guid? exerciceId = null,
            Guid? exportGuid = null, int? exportId = null, string nomFichier = null)
        {
            var parameters = new TraceEventParameters();
            parameters.SetProperty("dossierId", $"{dossierId}");
            parameters.SetProperty("exerciceId", $"{exerciceId}");
            parameters.SetProperty("exportGuid", $"{exportGuid}");
            parameters.SetProperty("exportId", $"{exportId}");
            parameters.SetProperty("nomFichier", nomFichier ?? "");
            // Error messages are attached only when a result is given and has failed; a null or
            // successful result traces the identifiers alone.
            if (br != null && !br.IsSuccess)
            {
                parameters.SetProperty("Erreurs", br.GetAllViolationMessages());
            }
            Diagnostics.Trace.TrackEvent("CO.ElreNex.IntegrerFichierDex." + sourceTrace, parameters);
        }
    }
}
