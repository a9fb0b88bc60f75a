/*
 * Supplies ILogger instances to Microsoft.Extensions.Logging. It keeps one TraceLogger per
 * category name in a concurrent dictionary, so every request for the same category returns the
 * same logger.
 */
using System.Collections.Concurrent;
using Microsoft.Extensions.Logging;

namespace Lanlavik.Diagnostics.TraceLogger {
    public sealed class TraceLoggerProvider : ILoggerProvider {
        private ConcurrentDictionary<string, TraceLogger> Loggers { get; } = new ConcurrentDictionary<string, TraceLogger>();

        public ILogger CreateLogger(string categoryName) {
            // The new TraceLogger argument is built on every call, but only the first one stored
            // for a category is returned.
            TraceLogger newTraceLogger = Loggers.GetOrAdd(categoryName, new TraceLogger());
            return newTraceLogger;
        }

        public void Dispose() {
            Loggers.Clear();
        }
    }
}
