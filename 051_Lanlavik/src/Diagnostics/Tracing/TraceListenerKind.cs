/*
 * Four trace listener back ends, numbered 0 to 3.
 */
namespace Lanlavik.Diagnostics.Tracing
{
    internal enum TraceListenerKind
    {
        PlainTextTraceListener = 0,
        AppInsightsTraceListener = 1,
        SerilogTraceListener = 2,
        LoggerTraceListener = 3
    }
}
