using System.Text;

namespace Lanlavik.Diagnostics.Tracing
{
    /// <summary>
    /// Enregistre auprès de <see cref="Trace"/> les écouteurs de trace du poste : le journal texte
    /// et le journal Serilog.
    /// </summary>
    internal static class TraceListenersInitializeHelper
    {
        /// <summary>
        /// Enregistre le journal texte <paramref name="logFilePath"/> (remplace le précédent).
        /// </summary>
        public static void InitializePlainTextListerner(string logFilePath, Encoding logFileEncoding, bool enableApplicationInformationsForTextLog, bool isRollingLogEnabled, int maxLogFileSize)
        {
            Trace.RegisterTraceListener(TraceListenerKind.PlainTextTraceListener,
                new PlainTextTraceListener(logFilePath, logFileEncoding, enableApplicationInformationsForTextLog, isRollingLogEnabled, maxLogFileSize));
        }

        /// <summary>
        /// Enregistre le journal Serilog <paramref name="logFilePath"/> (remplace le précédent).
        /// </summary>
        public static void InitializeSerilogtraceListerner(string logFilePath)
        {
            Trace.RegisterTraceListener(TraceListenerKind.SerilogTraceListener, new SerilogTraceListener(logFilePath));
        }
    }
}
