namespace Lanlavik.Diagnostics.Tracing
{
    /// <summary>
    /// Agrégateur des mesures destinées au service de télémétrie (<see cref="AppInsightsTraceListener"/>).
    /// </summary>
    internal static class MetricsAggregatorHelper
    {
        /// <summary>
        /// Passe les mesures agrégées de l'écouteur de télémétrie à ses entrées en attente d'envoi.
        /// </summary>
        public static void Flush()
        {
            AppInsightsTraceListener listener = AppInsightsTraceListener.CurrentTraceInstance;
            if (listener != null)
            {
                listener.FlushAggregatedMetrics();
            }
        }
    }
}
