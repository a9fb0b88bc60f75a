/*
 * Returns a logger that writes to a text file when active, and a passive logger otherwise.
 */
using Lanlavik.Logging;

namespace Lanlavik.Compta.Common.LibrairiesTechniques.Logging
{
    /// <summary>
    /// Factory de logger
    /// </summary>
    public static class LoggerFactory
    {
        public static ILogger CreateTextFileLogger(string name, string path, bool isActive)
        {
            // The cast gives both branches of the conditional the common ILogger type.
            return (isActive) ? (ILogger)new TextFileLogger(name, path) : new PassiveLogger();
        }
    }
}
