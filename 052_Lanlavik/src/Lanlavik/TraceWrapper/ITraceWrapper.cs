using Lanlavik.Diagnostics.Tracing;

namespace Lanlavik.TraceWrapper
{
    /// <summary>
    /// Déclare un gestionnaire de trace.
    /// </summary>
    public interface ITraceWrapper
    {
        /// <summary>
        /// Provides an instrumentation point to track a custom metric.
        /// </summary>
        /// <param name="traceMetricName"></param>
        /// <param name="traceMetricValue"></param>
        /// <param name="traceMetricParams"></param>
        void TrackMetric(string traceMetricName,
                         double traceMetricValue,
                         TraceMetricParameters traceMetricParams = null);
    }
}
