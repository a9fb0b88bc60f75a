/*
 * Implements the client logging interface by writing each call to the application trace. Debug and
 * information go to the verbose level, warnings to warning, and errors and exceptions to error.
 * Properties are dropped. An exception logs only its Message and ignores the format and values.
 * Request logs keep only the HTTP path, and response logs keep the path and the status code.
 */
using Lanlavik.Compta.Framework.Concepts.Logging;
using Lanlavik.Diagnostics;
using System;

namespace Lanlavik.Compta.ComptaGenerale.MigrationsVersWeb.Logger
{
    /// <summary>
    /// Adapts the web API client logging interface to the Lanlavik trace. Properties are discarded.
    /// </summary>
    class LoggerService : ILoggerService
    {
        public void AddProperty(string key, object value)
        {
            return;
        }

        public void LogDebug(string format, params object[] values)
        {
            // string.Format throws a FormatException when the format refers to more placeholders
            // than there are values, for example "{0} {1}" with a single value; the same holds for
            // every format-based method here.
            Trace.Write(string.Format(format, values), TraceLevel.Verbose);
        }

        public void LogError(string format, params object[] values)
        {
            Trace.Write(string.Format(format, values), TraceLevel.Error);
        }

        public void LogException(Exception exception, string format, params object[] values)
        {
            Trace.Write(exception.Message ?? "", TraceLevel.Error);
        }

        public void LogHttpRequest(HttpRequestLogging httpRequestLogging)
        {
            Trace.Write(httpRequestLogging.HttpPath ?? "", TraceLevel.Verbose);
        }

        public void LogHttpResponse(HttpResponseLogging httpResponseLogging)
        {

            Trace.Write(string.Format("{0} - {1}", httpResponseLogging.HttpPath, httpResponseLogging.HttpStatusCode), TraceLevel.Verbose);
        }

        public void LogInformation(string format, params object[] values)
        {
            Trace.Write(string.Format(format, values), TraceLevel.Verbose);
        }

        public void LogWarning(string format, params object[] values)
        {
            Trace.Write(string.Format(format, values), TraceLevel.Warning);
        }
    }
}
