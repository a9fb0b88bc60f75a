/*
 * Holds optional login, user id and operation text that a security event can attach to its trace.
 */
using Lanlavik.Diagnostics.Tracing;

namespace Lanlavik.Diagnostics.SecurityEvent {
    internal class SecurityEventInformations {
        public string Login { get; set; }
        public string UserId { get; set; }
        public string Operation { get; set; }
    }
}
