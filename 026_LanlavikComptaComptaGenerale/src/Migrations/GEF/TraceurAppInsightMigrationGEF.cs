using Lanlavik.Data;
using Lanlavik.Diagnostics;
using Lanlavik.Diagnostics.Tracing;
using System;

namespace Lanlavik.Compta.ComptaGenerale.Migrations.GEF
{
    /// <summary>
    /// Traceur de la migration GEF appinsight
    /// </summary>
    public class TraceurAppInsightMigrationGEF : ITraceurMigrationGEF
    {
        /// <summary>
        /// Méthode qui permet de tracer le temps de l'opération de migration ged (code migration deja testé pour tracer version WEB)
        /// </summary>
        /// <param name="nombreDocumentsMigres">nombre document migré</param> 
        /// <param name="nombreDocumentsNonMigres">nombre document non migré</param> 
        /// <param name="idDossier">l'id du dossier en cours</param> 
        /// <returns>message d'erreur éventuel</returns>
        public BusinessResult TracerFinMigration(int nombreDocumentsMigres, int nombreDocumentsNonMigres, Guid idDossier)
        {
            // All values are sent as strings, including the numbers. idDossier uses the default
            // Guid format.
            TraceEventParameters trcParams = new TraceEventParameters();
            trcParams.SetProperty("idDossier", idDossier.ToString());
            trcParams.SetProperty("nombreDocumentsMigres", nombreDocumentsMigres.ToString());
            trcParams.SetProperty("nombreDocumentsNonMigres", nombreDocumentsNonMigres.ToString());
            Trace.TrackEvent(ApplicationResources.Instance.GetString("Common.Performances.Performance.MonitoringFinMigrationGEF"), trcParams);

            // Always returns success, so tracing never stops the migration.
            return new BusinessResult();
        }
    }
}
