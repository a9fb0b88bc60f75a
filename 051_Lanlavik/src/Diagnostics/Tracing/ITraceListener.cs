/*
 * Internal sink contract that receives messages, exceptions, events, metrics, aggregated metrics
 * and dependency calls, each together with the current TraceContext.
 */
using System;

namespace Lanlavik.Diagnostics.Tracing
{
    internal interface ITraceListener
    {
        /// <summary>
        /// The trailing parameter objects default to null, so callers may omit them.
        /// </summary>
        void TrackMessage(TraceContext traceContext, string traceMessage, TraceMessageParameters traceMessageParams = null);

        void TrackException(TraceContext traceContext, Exception traceException, TraceExceptionParameters traceExceptionParams = null);

        void TrackEvent(TraceContext traceContext, string traceEventName, TraceEventParameters traceEventParams = null);

        void TrackMetric(TraceContext traceContext, string traceMetricName, double traceMetricValue, TraceMetricParameters traceMetricParams = null);

        void Track(TraceContext traceContext, String aggregatedMetricName, GenericMetricTelemetry aggregatedMetric);

        /// <summary>
        /// A dependency call is described by its start time and duration, a result code and a
        /// success flag.
        /// </summary>
        void TrackDependency(TraceContext traceContext, string dependencyTypeName, string target, string dependencyName, string data, DateTimeOffset startTime, TimeSpan duration, string resultCode, bool success, TraceMetricParameters traceMetricParams = null);
    }
}
