/*
 * Builds the text of plain-text log entries. A message without context becomes a single line of
 * local time, upper-cased level and text. A message with context, and every exception, becomes a
 * block framed by delimiter lines: a header, optional application context, the body and a footer.
 * Every fragment starts with \r\n rather than ending with one, so each piece begins on a new line
 * after whatever text precedes it. Dates are formatted with the current culture.
 */
using System;
using System.Diagnostics;
using System.Globalization;
using System.Text;

namespace Lanlavik.Diagnostics.Tracing {
    public static class PlainTextTraceListenerHelper {

        private const string LogEntryDelimiter = "################################################################################################";

        /// <summary>
        /// The header is the delimiter line, then the local date in general format, then the level
        /// only when one is passed; exception entries pass none.
        /// </summary>
        public static string GetLogEntryHeader(TraceLevel? traceLevel = null) {
            var alogEntryMsgSB = new StringBuilder();

            alogEntryMsgSB.Append(string.Format(CultureInfo.CurrentCulture, "\r\n{0}", LogEntryDelimiter));
            alogEntryMsgSB.Append(string.Format(CultureInfo.CurrentCulture, "\r\nDate : {0:G}", DateTime.Now));
            if (traceLevel.HasValue) { alogEntryMsgSB.Append(string.Format(CultureInfo.CurrentCulture, "\r\nTraceLevel : {0}", traceLevel)); }

            return alogEntryMsgSB.ToString();
        }
        public static string GetLogEntryFooter() {
            return string.Format(CultureInfo.CurrentCulture, "\r\n{0}", LogEntryDelimiter);
        }
        /// <summary>
        /// Lists executable, operating system and application details, then the current user
        /// context. An optional value is skipped when null or empty. The framework version needs
        /// both its name and its version. The configuration needs both its name and its type, which
        /// are printed joined with no separator.
        /// </summary>
        public static string FormatApplicationContextInformations(TraceContext applicationInformationsForLog) {
            Requires.NotNull(applicationInformationsForLog, "applicationInformationsForLog");

            var sb = new StringBuilder();
            sb.Append(string.Format(CultureInfo.CurrentCulture, "\r\nInformations :"));
            sb.Append("\r\n   - Exécutable :");
            sb.Append(string.Format(CultureInfo.CurrentCulture, " [Fichier = {0}]", applicationInformationsForLog.ApplicationFileName));
            sb.Append(string.Format(CultureInfo.CurrentCulture, " [Date de création = {0:G}]", applicationInformationsForLog.ApplicationFileCreationDate));
            sb.Append("\r\n   - Operating System :");
            sb.Append(string.Format(CultureInfo.CurrentCulture, " [Version System = {0}]", applicationInformationsForLog.OSVersion));
            if (!string.IsNullOrEmpty(applicationInformationsForLog.WindowsUserId)) { sb.Append(string.Format(CultureInfo.CurrentCulture, " [WindowsUserId = {0}]", applicationInformationsForLog.WindowsUserId)); }
            sb.Append("\r\n   - Application :");
            if (!string.IsNullOrEmpty(applicationInformationsForLog.ApplicationVersion)) { sb.Append(string.Format(CultureInfo.CurrentCulture, " [Version Application = {0}]", applicationInformationsForLog.ApplicationVersion)); }
            if (!string.IsNullOrEmpty(applicationInformationsForLog.FrameworkAssemblyVersion) && !string.IsNullOrEmpty(applicationInformationsForLog.FrameworkAssemblyName)) {
                sb.Append(string.Format(CultureInfo.CurrentCulture, " [Version Outils ({0}) = {1}]", applicationInformationsForLog.FrameworkAssemblyName, applicationInformationsForLog.FrameworkAssemblyVersion));
            }
            if (!string.IsNullOrEmpty(applicationInformationsForLog.SqlVersion)) { sb.Append(string.Format(CultureInfo.CurrentCulture, " [Version SQL = {0}]", applicationInformationsForLog.SqlVersion)); }
            if (!string.IsNullOrEmpty(applicationInformationsForLog.SqlDataSource)) { sb.Append(string.Format(CultureInfo.CurrentCulture, " [DataSource SQL = {0}]", applicationInformationsForLog.SqlDataSource)); }
            if (!string.IsNullOrEmpty(applicationInformationsForLog.ServiceProviderInstanceConfigurationName)
                    && applicationInformationsForLog.ServiceProviderInstanceConfigurationType != null) {
                sb.Append(string.Format(CultureInfo.CurrentCulture, " [Configuration = {0}{1}]", applicationInformationsForLog.ServiceProviderInstanceConfigurationName, applicationInformationsForLog.ServiceProviderInstanceConfigurationType));
            }
            sb.Append("\r\n   - Contexte applicatif :");
            if (applicationInformationsForLog.IsCurrentContextAvailable) {
                if (!string.IsNullOrEmpty(applicationInformationsForLog.ClientId)) { sb.Append(string.Format(CultureInfo.CurrentCulture, " [ClientId = {0}]", applicationInformationsForLog.ClientId)); }
                if (applicationInformationsForLog.DomainId != null) { sb.Append(string.Format(CultureInfo.CurrentCulture, " [DomainId = {0}]", applicationInformationsForLog.DomainId.Value)); }
                if (!string.IsNullOrEmpty(applicationInformationsForLog.ApplicationUserId)) { sb.Append(string.Format(CultureInfo.CurrentCulture, " [UserId = {0}]", applicationInformationsForLog.ApplicationUserId)); }
                if (applicationInformationsForLog.CurrentCulture != null) { sb.Append(string.Format(CultureInfo.CurrentCulture, " [CurrentCulture = {0}]", applicationInformationsForLog.CurrentCulture)); }
                if (!string.IsNullOrEmpty(applicationInformationsForLog.CurrentForm)) { sb.Append(string.Format(CultureInfo.CurrentCulture, " [CurrentForm = {0}]", applicationInformationsForLog.CurrentForm)); }
            } else {
                // When the context is unavailable, its stated reason is printed, or "Non
                // disponible" when no reason is given.
                sb.Append(string.Format(CultureInfo.CurrentCulture, " {0}", !string.IsNullOrEmpty(applicationInformationsForLog.CurrentContextUnavailabilityReason) ? applicationInformationsForLog.CurrentContextUnavailabilityReason : "Non disponible"));
            }
            // Extended properties follow on the same line as the last text written, each as [key =
            // value]; an empty collection adds nothing.
            if (!string.IsNullOrEmpty(applicationInformationsForLog.SpecificApplicationInformationsForLog)) { sb.Append(string.Format(CultureInfo.CurrentCulture, "\r\nInformations complémentaires : {0}", applicationInformationsForLog.SpecificApplicationInformationsForLog)); }
            foreach (var infoPair in applicationInformationsForLog.ExtendedProperties) { sb.Append(string.Format(CultureInfo.CurrentCulture, " [{0} = {1}]", infoPair.Key, infoPair.Value)); }

            return sb.ToString();
        }
        /// <summary>
        /// Without context, level Warning and message "Disk full" give "&lt;date&gt; : WARNING :
        /// Disk full" on one line. With context, the message is wrapped in a header, a context
        /// block and a footer.
        /// </summary>
        public static string FormatMessage(string message, TraceLevel traceLevel, TraceContext applicationTraceContext = null) {
            if (applicationTraceContext == null) {
                return string.Format(CultureInfo.CurrentCulture, "{0:G} : {1} : {2}", DateTime.Now, traceLevel.ToString().ToUpper(CultureInfo.CurrentCulture), message);
            } else {
                var sb = new StringBuilder();
                sb.Append(GetLogEntryHeader(traceLevel));
                if (applicationTraceContext != null) { sb.Append(FormatApplicationContextInformations(applicationTraceContext)); }
                sb.Append(string.Format(CultureInfo.CurrentCulture, "\r\nMessage : {0}", message));
                sb.Append(GetLogEntryFooter());

                return sb.ToString();
            }
        }
        /// <summary>
        /// exceptionParams and the context may be null. The Message and Id lines appear only when
        /// Information or UniqueId is non-empty. The header is written without a level.
        /// </summary>
        public static string FormatException(Exception exception, TraceExceptionParameters exceptionParams, TraceContext applicationTraceContext = null) {
            var sb = new StringBuilder();
            sb.Append(GetLogEntryHeader());
            if (applicationTraceContext != null) { sb.Append(FormatApplicationContextInformations(applicationTraceContext)); }
            if (exceptionParams != null && !string.IsNullOrEmpty(exceptionParams.Information)) { sb.Append(string.Format(CultureInfo.CurrentCulture, "\r\nMessage : {0}", exceptionParams.Information)); }
            if (exceptionParams != null && !string.IsNullOrEmpty(exceptionParams.UniqueId)) { sb.Append(string.Format(CultureInfo.CurrentCulture, "\r\nId : {0}", exceptionParams.UniqueId)); }
            sb.Append(FormatExceptionDetails(exception));
            sb.Append(GetLogEntryFooter());

            return sb.ToString();
        }
        /// <summary>
        /// Recurses down the InnerException chain, placing each inner exception under an "Exception
        /// Origin :" heading, so the outermost exception comes first. The stack trace is split on
        /// Environment.NewLine, empty lines are dropped, and each frame is written on its own \r\n
        /// line.
        /// </summary>
        public static string FormatExceptionDetails(Exception exception) {
            Requires.NotNull(exception, "exception");

            var sb = new StringBuilder();
            sb.Append(string.Format(CultureInfo.CurrentCulture, "\r\nException Type : {0}", exception.GetType().ToString()));
            sb.Append(string.Format(CultureInfo.CurrentCulture, "\r\nException Message : {0}", exception.Message));
            if (!string.IsNullOrEmpty(exception.StackTrace)) {
                sb.Append("\r\nException StackTrace :");

                foreach (var stackTrace in exception.StackTrace.Split(new[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries)) {
                    sb.Append(string.Format(CultureInfo.CurrentCulture, "\r\n{0}", stackTrace));
                }
            }
            if (exception.InnerException != null) {
                sb.Append("\r\nException Origin :");
                sb.Append(FormatExceptionDetails(exception.InnerException));
            }

            return sb.ToString();
        }
    }
}
