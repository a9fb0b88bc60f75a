/*
 * Sends security events through the shared Trace facade as named events that carry a severity
 * property and, optionally, identity details. The string constants are the event names that
 * callers pass in. TrackEvent builds a new TraceEventParameters for each call. It adds the level
 * first, then each SecurityEventInformations field that is non-empty, and hands the result to
 * Trace.TrackEvent.
 */
using Lanlavik.Diagnostics.Tracing;

namespace Lanlavik.Diagnostics.SecurityEvent {
    internal static class SecurityEventTracker {
        public const string ExtranetClientAccessFailed = "Security.CustomerExtranet.AccessFailed";
        public const string BellatroCodeUsed = "Security.BellatroCode.Used";
        public const string AzureAdTokenInvalid = "Security.AzureAd.InvalidToken";
        public const string AzureAdTokenUserNotFound = "Security.AzureAd.TokenUserNotFound";
        public const string UserDirectoryAuthenticationFailed = "Security.UserDirectory.AuthenticationFailed";
        public const string UserDirectoryUnallowedAccessException = "Security.UserDirectory.UnallowedAccessException";
        public const string UserDirectoryPasswordChanged = "Security.UserDirectory.PasswordChanged";
        public const string UserDirectoryPasswordReset = "Security.UserDirectory.PasswordReset";
        public const string UserDirectoryAdminAccountCreated = "Security.UserDirectory.AdminAccountCreated";
        public const string UserDirectoryAdminAccountUpdated = "Security.UserDirectory.AdminAccountUpdated";
        public const string UserDirectoryStandardAccountCreated = "Security.UserDirectory.StandardAccountCreated";
        public const string UserDirectoryStandardAccountUpdated = "Security.UserDirectory.StandardAccountUpdated";
        public const string UserDirectoryAccountDeleted = "Security.UserDirectory.AccountDeleted";
        public const string AuthenticationNoInformation = "Security.Authentication.InformationMissing";
        public const string AuthenticationTokenInvalid = "Security.Authentication.InvalidToken";

        /// <summary>
        /// eventInformations may be null; the event is then sent with only its SecurityEventLevel
        /// property.
        /// </summary>
        public static void TrackEvent(string eventName, SecurityEventLevel securityEventLevel, SecurityEventInformations eventInformations = null) {
            var traceParams = new TraceEventParameters();
            AddSecurityLevel(securityEventLevel, traceParams);
            AddSecurityInformations(eventInformations, traceParams);
            Trace.TrackEvent(eventName, traceParams);
        }

        /// <summary>
        /// Stores the level's name under the SecurityEventLevel key. A value outside the three
        /// handled cases adds no property, and the event is still sent.
        /// </summary>
        private static void AddSecurityLevel(SecurityEventLevel securityEventLevel, TraceEventParameters traceEventParams) {
            switch (securityEventLevel)  {
                case SecurityEventLevel.Information:
                    traceEventParams.Properties.Add("SecurityEventLevel", "Information");
                    break;
                case SecurityEventLevel.Important:
                    traceEventParams.Properties.Add("SecurityEventLevel", "Important");
                    break;
                case SecurityEventLevel.Critical:
                    traceEventParams.Properties.Add("SecurityEventLevel", "Critical");
                    break;
            }
        }

        /// <summary>
        /// A field is added only when it is non-null and non-empty, so an empty Login produces no
        /// Login key rather than an empty value.
        /// </summary>
        private static void AddSecurityInformations(SecurityEventInformations eventInformations, TraceEventParameters traceEventParams) {
            if (eventInformations != null) {
                if (!string.IsNullOrEmpty(eventInformations.Login)) {
                    traceEventParams.Properties.Add("Login", eventInformations.Login);
                }
                if (!string.IsNullOrEmpty(eventInformations.UserId)) {
                    traceEventParams.Properties.Add("UserId", eventInformations.UserId);
                }
                if (!string.IsNullOrEmpty(eventInformations.Operation)) {
                    traceEventParams.Properties.Add("Operation", eventInformations.Operation);
                }
            }
        }
    }
}
