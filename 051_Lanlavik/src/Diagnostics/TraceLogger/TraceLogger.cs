/*
 * Adapts Microsoft.Extensions.Logging calls to the application's Trace. Each Log call first passes
 * through IsEnabled, then builds its text with the caller's formatter, and ToTraceLevel maps the
 * log level onto a trace level. An entry with an exception goes to Trace.Write as silent for the
 * user; any other entry goes to Trace.WriteLine. No scope state is kept.
 */
using System;
using Microsoft.Extensions.Logging;

namespace Lanlavik.Diagnostics.TraceLogger {
    /// <summary>
    /// Journal <see cref="ILogger"/> qui écrit dans les traces de l'application
    /// (<see cref="Lanlavik.Diagnostics.Trace"/>) : Critical et Error au niveau Error, Warning au
    /// niveau Warning, les autres au niveau Verbose.
    /// </summary>
    public sealed class TraceLogger : ILogger {
        /// <summary>
        /// Returning null is harmless for callers that put the scope in a using statement, since C#
        /// skips Dispose on a null resource.
        /// </summary>
        public IDisposable BeginScope<TState>(TState state) {
            return null;
        }

        public bool IsEnabled(LogLevel logLevel) {
            // LogLevel.None is refused here, because ToTraceLevel would otherwise turn it into
            // Verbose.
            return logLevel != LogLevel.None && Trace.IsEnabled && ToTraceLevel(logLevel) <= Trace.CurrentTraceLevel;
        }

        public void Log<TState>(LogLevel logLevel, EventId eventId, TState state, Exception exception, Func<TState, Exception, string> formatter) {
            if (!IsEnabled(logLevel)) {
                return;
            }
            // Without a formatter the state's own string conversion is used, which yields an empty
            // string for a null state.
            string message = formatter != null ? formatter(state, exception) : Convert.ToString(state);
            if (exception != null) {
                Trace.Write(exception, message, ToTraceLevel(logLevel), ExceptionUserImpact.Silent);
            } else {
                Trace.WriteLine(message, ToTraceLevel(logLevel));
            }
        }

        /// <summary>
        /// Trace, Debug and Information all fall to Verbose, so they show only when Verbose tracing
        /// is on.
        /// </summary>
        private static TraceLevel ToTraceLevel(LogLevel logLevel) {
            switch (logLevel) {
                case LogLevel.Critical:
                case LogLevel.Error:
                    return TraceLevel.Error;
                case LogLevel.Warning:
                    return TraceLevel.Warning;
                default:
                    return TraceLevel.Verbose;
            }
        }
    }
}
