/*
 * Writes trace entries to a text log kept by Serilog. The constructor builds the file logger once
 * with a Verbose minimum, so Serilog filters nothing itself. Messages default to Verbose and
 * exceptions to Error unless their parameters carry a level, and ToLogLevel maps that level.
 * Events are written at Information. Metric and dependency calls do nothing. Dispose must be
 * called to release the logger and its file.
 */
using System;
using System.Globalization;
using Serilog;
using Serilog.Events;

namespace Lanlavik.Diagnostics.Tracing
{
    /// <summary>
    /// Écouteur de trace qui écrit les messages, les exceptions et les événements dans un journal
    /// texte quotidien tenu par Serilog ; les mesures et les dépendances n'y sont pas écrites.
    /// </summary>
    internal class SerilogTraceListener : ITraceListener, IDisposable
    {
        /// <summary>
        /// Nom du fichier du journal dans le répertoire des paramètres de l'application.
        /// </summary>
        public const string FileName = "Log.txt";

        /// <summary>
        /// The logger owns the open log file. It lives as long as the listener and is released only
        /// by Dispose.
        /// </summary>
        private readonly Serilog.Core.Logger _logger;

        public SerilogTraceListener(string logFilePath)
        {
            // An empty or missing path is rejected before Serilog opens any file.
            Requires.NotNullOrEmpty(logFilePath, "logFilePath");
            // The daily rolling interval makes Serilog add the day to the file name, which starts
            // a new file each day. The shared setting lets several processes append to the same
            // file.
            _logger = new LoggerConfiguration()
                .MinimumLevel.Verbose()
                .WriteTo.File(logFilePath, rollingInterval: RollingInterval.Day, shared: true, formatProvider: CultureInfo.InvariantCulture)
                .CreateLogger();
        }

        public void TrackMessage(TraceContext traceContext, string traceMessage, TraceMessageParameters traceMessageParams = null)
        {
            // The text is passed as a property of a fixed template, so braces inside the message
            // are not read as template holes.
            _logger.Write(ToLogLevel(traceMessageParams == null ? TraceLevel.Verbose : traceMessageParams.TraceEntityLevel), "{Message}", traceMessage);
        }

        public void TrackException(TraceContext traceContext, Exception traceException, TraceExceptionParameters traceExceptionParams = null)
        {
            // The Information text from the parameters is used when present; otherwise the
            // exception's own message is used.
            _logger.Write(ToLogLevel(traceExceptionParams == null ? TraceLevel.Error : traceExceptionParams.TraceEntityLevel), traceException,
                "{Information}", traceExceptionParams == null ? traceException.Message : traceExceptionParams.Information ?? traceException.Message);
        }

        public void TrackEvent(TraceContext traceContext, string traceEventName, TraceEventParameters traceEventParams = null)
        {
            // Events are always written at Information, whatever their parameters hold.
            _logger.Information("Event {EventName}", traceEventName);
        }

        /// <summary>
        /// Metric, aggregated metric and dependency calls are accepted but not written.
        /// </summary>
        public void TrackMetric(TraceContext traceContext, string traceMetricName, double traceMetricValue, TraceMetricParameters traceMetricParams = null)
        {
        }

        public void Track(TraceContext traceContext, string aggregatedMetricName, GenericMetricTelemetry aggregatedMetric)
        {
        }

        public void TrackDependency(TraceContext traceContext, string dependencyTypeName, string target, string dependencyName, string data, DateTimeOffset startTime, TimeSpan duration, string resultCode, bool success, TraceMetricParameters traceMetricParams = null)
        {
        }

        public void Dispose()
        {
            _logger.Dispose();
        }

        /// <summary>
        /// Every trace level other than Error and Warning becomes Verbose.
        /// </summary>
        private static LogEventLevel ToLogLevel(TraceLevel traceLevel)
        {
            switch (traceLevel)
            {
                case TraceLevel.Error:
                    return LogEventLevel.Error;
                case TraceLevel.Warning:
                    return LogEventLevel.Warning;
                default:
                    return LogEventLevel.Verbose;
            }
        }
    }
}
