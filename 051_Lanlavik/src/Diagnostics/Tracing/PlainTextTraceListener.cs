/*
 * Writes trace messages and exceptions as plain text to one log file, and can trim that file on an
 * hourly timer. Each write opens the file for appending and writes through a
 * TextWriterTraceListener. By default it closes the file again, so the file is not held open
 * between entries. Trimming copies the newest part of an oversized log into a .log.tmp file beside
 * it and swaps that file in with File.Replace. It then deletes every .log.tmp file in the same
 * directory. Events, metrics, dependencies and aggregated telemetry are only argument-checked or
 * ignored; only messages and exceptions reach the file.
 */
using System.Diagnostics;
using System.Text;
using System.Threading;
using System.Globalization;
using System.IO;
using System;

namespace Lanlavik.Diagnostics.Tracing {
    internal class PlainTextTraceListener : ITraceListener {
        /// <summary>
        /// Period between rolling-timer ticks: one hour.
        /// </summary>
        public static readonly TimeSpan RollingPeriod = new TimeSpan(1, 0, 0);
        public static readonly Encoding DefaultEncoding = Encoding.UTF8;

        /// <summary>
        /// Returns the listener registered in Trace.TraceListeners under the plain-text kind, or
        /// null when none is registered.
        /// </summary>
        public static PlainTextTraceListener CurrentTraceInstance {
            get {
                return Trace.TraceListeners.ContainsKey(TraceListenerKind.PlainTextTraceListener) ? (PlainTextTraceListener)Trace.TraceListeners[TraceListenerKind.PlainTextTraceListener] : null;
            }
        }
        public static int MaxLogFileSize { get { return _maxLogFileSize; } }
        /// <summary>
        /// This field is static, so the maxLogFileSize of the last constructed listener applies to
        /// every instance.
        /// </summary>
        static int _maxLogFileSize = 10; // Size in MO

        /// <summary>
        /// Starts as true, so the constructor's assignment of true does not trigger a close; only a
        /// change from false to true closes an open writer.
        /// </summary>
        private bool _isAutoCloseOnWriteEnabled = true;
        private bool _isRollingLogEnabled = false;

        /// <summary>
        /// A null encoding falls back to UTF-8. Passing isRollingLogEnabled as true starts the
        /// timer here, and its first trim check runs at once on a pool thread.
        /// </summary>
        public PlainTextTraceListener(string logFilePath, Encoding logFileEncoding = null, bool enableApplicationInformationsForTextLog = false, bool isRollingLogEnabled = false, int maxLogFileSize = 10) {
            Requires.NotNullOrEmpty(logFilePath, "logFilePath");

            if (logFileEncoding == null) {
                logFileEncoding = DefaultEncoding;
            }

            LogFilePath = logFilePath;
            LogEncoding = logFileEncoding;
            EnableApplicationInformationsForTextLog = enableApplicationInformationsForTextLog;
            IsRollingLogEnabled = isRollingLogEnabled;
            _maxLogFileSize = maxLogFileSize;
            IsAutoCloseOnWriteEnabled = true;

            TextTraceListener = new TextWriterTraceListener();
        }

        public string LogFilePath { get; internal set; }
        public System.Text.Encoding LogEncoding { get; private set; }
        public Timer RollingLogTimer { get; private set; }
        /// <summary>
        /// The writer counts as open while the inner TextWriterTraceListener has a non-null Writer.
        /// </summary>
        public bool IsWriterOpen { get { return TextTraceListener.Writer != null; } }
        public bool IsAutoCloseOnWriteEnabled {
            get { return _isAutoCloseOnWriteEnabled; }
            set {
                // Switching from false to true closes any writer that is still open, so later
                // writes follow the open-write-close pattern.
                if (!_isAutoCloseOnWriteEnabled & value) {
                    CloseWriter();
                }
                _isAutoCloseOnWriteEnabled = value;
            }
        }
        public bool IsRollingLogEnabled {
            get { return _isRollingLogEnabled; }
            set {
                if (!_isRollingLogEnabled & value) {
                    // Run the timer every hour
                    var timerPeriod = (long)RollingPeriod.TotalMilliseconds;

                    // A due time of 0 runs the first size check immediately, then once every
                    // RollingPeriod.
                    RollingLogTimer = new Timer(RollingLogTimerCallBack, null, 0, timerPeriod);
                } else if (_isRollingLogEnabled && !value) {
                    if (RollingLogTimer == null) { return; }

                    // Change(-1, -1) disables further callbacks before the reference is cleared.
                    RollingLogTimer.Change(-1, -1);
                    RollingLogTimer = null;
                }

                _isRollingLogEnabled = value;
            }
        }
        public bool EnableApplicationInformationsForTextLog { get; internal set; }
        private TextWriterTraceListener TextTraceListener { get; set; }

        public void Dispose() {
            TextTraceListener.Dispose();

            if (RollingLogTimer != null) { RollingLogTimer.Dispose(); }
        }

        /// <summary>
        /// Returns false when the log is missing or is at most MaxLogFileSize × 1,000,000 bytes;
        /// with a limit of 10, a file of 10,000,001 bytes is trimmed. Returns true once the trim
        /// steps have run, even if copying or replacing failed, because those steps swallow their
        /// own errors.
        /// </summary>
        public bool PurgeLogFileIfNecessary() {
            if (!File.Exists(LogFilePath)) { return false; }

            var maxLogFileSizeInBytes = MaxLogFileSize * 1000000;
            var errLogFile = new FileInfo(LogFilePath);

            if (errLogFile.Length <= maxLogFileSizeInBytes) { return false; }

            // The temp name is the local time in MMddyyyy_hhmmss form (12-hour clock, no AM/PM)
            // followed by .log.tmp.
            var tmpFilePath = Path.Combine(errLogFile.Directory.FullName, DateTime.Now.ToString("MMddyyyy_hhmmss'.log.tmp'", CultureInfo.InvariantCulture));

            CreateTempFile(errLogFile, tmpFilePath, maxLogFileSizeInBytes);
            ReplaceFile(tmpFilePath, LogFilePath);
            // Deletes every *.log.tmp file in the log's directory, including this temp file if
            // File.Replace did not consume it.
            PurgeTemporaryFile(errLogFile.Directory.FullName);

            return true;
        }

        /// <summary>
        /// Without parameters the level defaults to Verbose. The context block is included only
        /// when a context is passed and EnableApplicationInformationsForTextLog is set.
        /// </summary>
        public void TrackMessage(TraceContext traceContext, string traceMessage, TraceMessageParameters traceMessageParams = null) {
            Requires.NotNullOrEmpty(traceMessage, "traceMessage");

            var isAppInfoForLogEnabled = traceContext != null && EnableApplicationInformationsForTextLog;
            var traceLevel = traceMessageParams == null ? TraceLevel.Verbose : traceMessageParams.TraceEntityLevel;
            string logEntry = PlainTextTraceListenerHelper.FormatMessage(traceMessage, traceLevel, isAppInfoForLogEnabled ? traceContext : null);

            // The line break is omitted only when the parameters explicitly ask for that and no
            // context block is written; null parameters still get WriteLine.
            if (traceMessageParams != null && !traceMessageParams.AddLineReturnForPlainTextLog && !isAppInfoForLogEnabled) {
                Write(logEntry);
            } else {
                WriteLine(logEntry);
            }
        }
        public void TrackException(TraceContext traceContext, Exception traceException, TraceExceptionParameters traceExceptionParams = null) {
            Requires.NotNull(traceException, "traceException");

            // Exception entries include the context block whenever one is passed, whatever
            // EnableApplicationInformationsForTextLog says.
            var logEntry = PlainTextTraceListenerHelper.FormatException(traceException, traceExceptionParams, traceContext);

            WriteLine(logEntry);
        }
        public void TrackEvent(TraceContext traceContext, string traceEventName, TraceEventParameters traceEventParams = null) {
            Requires.NotNullOrEmpty(traceEventName, "traceEventName");
        }
        public void TrackMetric(TraceContext traceContext, string traceMetricName, double traceMetricValue, TraceMetricParameters traceMetricParams = null) {
            Requires.NotNullOrEmpty(traceMetricName, "traceMetricName");
        }
        public void TrackDependency(TraceContext traceContext, string dependencyTypeName, string target, string dependencyName, string data, DateTimeOffset startTime, TimeSpan duration, string resultCode, bool success, TraceMetricParameters traceMetricParams = null) {
            Requires.NotNullOrEmpty(dependencyName, "dependencyName");
        }

        public void Track(TraceContext traceContext, string aggregatedMetricName, GenericMetricTelemetry aggregatedTelemetry) {
        }

        private void Write(string logEntry) {
            // If the log cannot be opened, the entry is dropped silently.
            if (!IsWriterOpen) { if (!TryOpenWriter()) { return; } }

            try {
                TextTraceListener.Write(logEntry);
            } catch (Exception) {
                // Nothing to do if text trace fails
            } finally {
                // Closing in finally releases the file after each entry, even when the write
                // threw. This lets the trim step, which opens the log with FileShare.None, get
                // access to it.
                if (IsAutoCloseOnWriteEnabled) {
                    CloseWriter();
                }
            }
        }
        internal void WriteLine(string logEntry) {
            if (!IsWriterOpen) { if (!TryOpenWriter()) { return; } }

            try {
                TextTraceListener.WriteLine(logEntry);
            } catch (Exception) {
                // Nothing to do if text trace fails
            } finally {
                if (IsAutoCloseOnWriteEnabled) {
                    CloseWriter();
                }
            }
        }
        /// <summary>
        /// Creates a missing directory, then opens the log for appending with FileShare.ReadWrite
        /// so other readers and writers are not locked out. Any failure returns false, and the
        /// caller skips the entry.
        /// </summary>
        private bool TryOpenWriter() {
            try {
                var logDirectoryPath = Path.GetDirectoryName(LogFilePath);

                if (!string.IsNullOrEmpty(logDirectoryPath) && !Directory.Exists(logDirectoryPath)) {
                    Directory.CreateDirectory(logDirectoryPath);
                }

                var fs = File.Open(LogFilePath, FileMode.Append, FileAccess.Write, FileShare.ReadWrite);

                TextTraceListener.Writer = new StreamWriter(fs, LogEncoding);

                return true;
            } catch (Exception) {
                return false;
            }
        }
        private void CloseWriter() {
            if (!IsWriterOpen) { return; }

            // Closing the inner listener closes the file stream, releasing the handle until the
            // next TryOpenWriter.
            TextTraceListener.Close();
        }

        private void RollingLogTimerCallBack(object state) {
            // A tick that arrives after rolling was switched off does nothing.
            if (!IsRollingLogEnabled) { return; }

            PurgeLogFileIfNecessary();
        }

        /// <summary>
        /// Reads leading lines until their summed byte count exceeds the excess (file length minus
        /// limit), then copies the remaining lines into the temp file. The line that crossed the
        /// threshold is dropped too. For example, a 10,000,500-byte file with a 10,000,000-byte
        /// limit skips lines until more than 500 bytes are counted. Line terminators are not
        /// counted, so the removed part is at least the excess. Any failure, such as the log being
        /// open elsewhere, is swallowed.
        /// </summary>
        private void CreateTempFile(FileInfo errLogFile, string tmpDestinationFilePath, long maxLogFileSizeInBytes) {
            TryToExecuteActionsOnHardDrive(() => {
                using (var errFs = File.Open(errLogFile.FullName, FileMode.Open, FileAccess.Read, FileShare.None)) {
                    using (var sr = new StreamReader(errFs, LogEncoding)) {
                        var sizeBytesToSkip = errLogFile.Length - maxLogFileSizeInBytes;
                        var line = string.Empty;
                        var currentSize = 0;

                        while ((line = sr.ReadLine()) != null) {
                            currentSize += LogEncoding.GetByteCount(line); // Estimate the current read line size

                            if (currentSize > sizeBytesToSkip) { break; }
                        }

                        using (var tmpFs = File.Open(tmpDestinationFilePath, FileMode.CreateNew, FileAccess.ReadWrite, FileShare.None)) {
                            using (var sw = new StreamWriter(tmpFs, LogEncoding)) {
                                while ((line = sr.ReadLine()) != null) {
                                    sw.WriteLine(line);
                                }
                            }
                        }
                    }
                }
            });
        }
        /// <summary>
        /// Tries while the temp file exists. The counter runs 3, 2, 1, 0, so there are up to four
        /// attempts, with a one-second pause after each failure. The loop stops at once if the temp
        /// file is absent, for example when CreateTempFile never produced it.
        /// </summary>
        private static void ReplaceFile(string sourceFileName, string destinationFileName) {
            // Try to replace file if necessary - 3 retries
            var iAttempt = 3;

            while (iAttempt >= 0) {
                if (File.Exists(sourceFileName)) {
                    if (!TryToReplaceFile(sourceFileName, destinationFileName)) {
                        iAttempt -= 1;
                        Thread.Sleep(1000);
                    } else {
                        break;
                    }
                } else {
                    break;
                }
            }
        }
        private static bool TryToReplaceFile(string sourceFileName, string destinationFileName) {
            // With a null backup path and ignoreMetadataErrors set to true, File.Replace
            // overwrites the log with the temp file; any exception becomes false.
            return TryToExecuteActionsOnHardDrive(() => File.Replace(sourceFileName, destinationFileName, null, true));
        }
        private static void PurgeTemporaryFile(string directoryPath) {
            // Matches every *.log.tmp file in the directory, not only ones this listener created.
            var tmpFileArray = Directory.GetFiles(directoryPath, $"*.log.tmp");

            foreach (var file in tmpFileArray) {
                TryToExecuteActionsOnHardDrive(() => File.Delete(file));
            }
        }
        /// <summary>
        /// Runs the action and reports whether it completed; every exception is swallowed so
        /// file-system errors do not escape into the caller's tracing path.
        /// </summary>
        private static bool TryToExecuteActionsOnHardDrive(Action action) {
            var isSucceeded = true;

            try {
                action();
            } catch (Exception) {
                // Continue plain text log process
                isSucceeded = false;
            }

            return isSucceeded;
        }
    }
}
