using Lanlavik.Diagnostics;
using Lanlavik.Diagnostics.Tracing;

namespace Lanlavik.TraceWrapper
{
    /// <summary>
    /// Wrapper du système de TRACE .NET
    /// </summary>
    public class TraceWrapper : ITraceWrapper
    {
        /// <summary>
        /// Créer une metrique (Données temporaires pour évaluer des performances d'opérations en cours)
        /// </summary>
        /// <param name="traceMetricName">Le nom de la metrique</param>
        /// <param name="traceMetricValue">Une valeur pour la metrique (livrée unitairement)</param>
        /// <param name="traceMetricParams">Des paramétres optionnels pour la métrique</param>
        public void TrackMetric(string traceMetricName, double traceMetricValue, TraceMetricParameters traceMetricParams = null)
        {
            // Parameters are passed through unchanged, including a null parameter set.
            Trace.TrackMetric(traceMetricName, traceMetricValue, traceMetricParams);
        }
    }
}
