namespace Lanlavik.Diagnostics.Tracing
{
    /// <summary>
    /// Représente les paramètres de déclenchement d'un message
    /// </summary>
    internal sealed class TraceMessageParameters : TraceEntityWithParameters
    {
        /// <summary>
        /// Niveau de trace auquel le message peut ecrire les traces
        /// </summary>
        public TraceLevel TraceEntityLevel { get; private set; }

        /// <summary>
        /// Gets or sets AddLineReturnForPlainTextLog
        /// </summary>
        public bool AddLineReturnForPlainTextLog { get; set; }

        /// <summary>
        /// TraceMessageParameters
        /// </summary>
        /// <param name="traceLevel"></param>
        /// <param name="addLineReturnForPlainTextLog"></param>
        public TraceMessageParameters(TraceLevel traceLevel, bool addLineReturnForPlainTextLog = true)
        {
            // The level is fixed here. TraceManager compares it with CurrentTraceLevel to decide
            // whether the message is written.
            TraceEntityLevel = traceLevel;
            // Defaults to true, so plain-text logs end each message with a line break unless the
            // caller turns it off.
            AddLineReturnForPlainTextLog = addLineReturnForPlainTextLog;
        }
    }
}
