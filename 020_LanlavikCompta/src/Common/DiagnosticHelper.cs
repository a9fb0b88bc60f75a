namespace Lanlavik.Compta.Common
{
    /// <summary>
    /// Informations de diagnostic du poste : dossier courant auquel se rattache le suivi de télémétrie (Application Insights).
    /// Le service de télémétrie est un système extérieur : seul le dossier de suivi est tenu ici, pour être porté
    /// par le contexte de trace (<see cref="Lanlavik.Diagnostics.Tracing.TraceContext.AppInsightsFolder"/>).
    /// </summary>
    public static class DiagnosticHelper
    {
        private static readonly object _sync = new object();
        private static string _appInsightsFolder;

        /// <summary>
        /// Dossier auquel se rattache le suivi de télémétrie (code du dossier ouvert, null si aucun)
        /// </summary>
        public static string AppInsightsFolder
        {
            get { lock (_sync) { return _appInsightsFolder; } }
        }

        /// <summary>
        /// Rattache le suivi de télémétrie au dossier donné (code du dossier ; vide ou null : aucun dossier)
        /// </summary>
        /// <param name="codeDossier">Code du dossier ouvert</param>
        public static void SetAppInsightsFolder(string codeDossier)
        {
            lock (_sync)
            {
                _appInsightsFolder = string.IsNullOrWhiteSpace(codeDossier) ? null : codeDossier.Trim();
            }
        }
    }
}
