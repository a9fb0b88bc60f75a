using System;

using Lanlavik.Compta.Common.DiagnosticService;
using Lanlavik.ServiceModel;

namespace Lanlavik.Compta.Common.LibrairiesTechniques.DiagnosticService
{
    /// <summary>
    /// Helper class used in order to establish class diagnostics of calls to 
    /// a specified ServiceProvider.
    /// Mainly used in tests..
    /// </summary>
    [Serializable]
    public class ServiceDiagnosticsHelper : IDisposable
    {
        private string _logFilePath;
        private string _logHeader = string.Empty;

        /// <summary>
        /// Debugging class used to establish a trace of all calls to Services Provider
        /// </summary>
        private DebugServiceProviderCalls _debugServiceProviderCalls;

        /// <summary>
        /// User defined string used to identify the diagnostics..
        /// This string is added at the beginning of the diagnostics log file.
        /// </summary>
        public string LogHeader
        {
            get { return _logHeader; }
            set { _logHeader = value; }
        }
        
        /// <summary>
        /// Log file path where all calls diagnostics are recorded
        /// Default value is ./ServiceDiagnosticsResults.slog
        /// </summary>
        public string LogFilePath
        {
            get { return _logFilePath; }
            set { _logFilePath = value; }
        }
    
        #region constructor
        
        /// <summary>
        /// Chains to the header-only constructor, so an empty header, the default log path and
        /// immediate activation all apply.
        /// </summary>
        public ServiceDiagnosticsHelper() : this(string.Empty)
        {
        }
        
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="logHeader">User defined string used to identify the diagnostics
        /// </param>
        /// <param name="activateDiagnostics">If True Diagnostics will be immediately activated.
        /// </param>
        public ServiceDiagnosticsHelper(string logHeader, bool activateDiagnostics)
            : this(@".\ServiceDiagnosticsResults.slog", logHeader, activateDiagnostics)
        {
        }
        
        /// <summary>
        /// Constructor : 
        /// Activate diagnostic generation
        /// </summary>
        /// <param name="logHeader">User defined string used to identify the diagnostics.
        /// </param>
        public ServiceDiagnosticsHelper(string logHeader)
            : this(logHeader, true)
        {
        }
        
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="logFilePath">Log file path where all calls diagnostics are recorded.
        /// </param>
        /// <param name="logHeader">User defined string used to identify the diagnostics
        /// </param>
        /// <param name="activateDiagnostics">If True Diagnostics will be immediately activated.
        /// </param>
        public ServiceDiagnosticsHelper(string logFilePath, string logHeader, bool activateDiagnostics)
        {
            // Path and header must be set before activation, because the tracer is built from them
            // at that moment.
            this.LogFilePath = logFilePath;
            this.LogHeader = logHeader;
            if (activateDiagnostics)
                ActivateDiagnostics();
        }
        #endregion
        
        #region public methods
        public void Dispose()
        {
            // Disposing ends tracing by unregistering the current tracer.
            DesactivateDiagnostics();
        }
        
        public void ActivateDiagnostics()
        {
        	// A new tracer is built on each call from the current header and path, so later
        	// changes to LogHeader or LogFilePath take effect only at the next activation.
        	_debugServiceProviderCalls = new DebugServiceProviderCalls(LogHeader, LogFilePath);
        	// The provider is a shared instance, so every call made through it is traced while
        	// this tracer is registered.
        	ServiceProvider.Instance.RegisterCallingEvents(_debugServiceProviderCalls);
        }
        
        public void DesactivateDiagnostics()
        {
            // Unregisters only the tracer from the latest activation.
            ServiceProvider.Instance.UnRegisterCallingEvents(_debugServiceProviderCalls);
        }
        #endregion
    }
}
