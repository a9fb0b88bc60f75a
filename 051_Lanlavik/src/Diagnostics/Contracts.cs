/*
 * Tracing contracts: a custom listener that can be cleared and switched on or off, a source of
 * trace levels taken from the command line and from diagnostic and service sections, and fixed
 * event names. The names are const strings, so they can be used in switch cases and attribute
 * arguments.
 */
namespace Lanlavik.Diagnostics
{
    public interface ICustomTraceListener
    {
        void Clear();

        bool Active { get; set; }

        string DescriptionsWithNumAndDuration { get; }

        string DescriptionsWithoutNum { get; }
    }

    internal interface ITraceLevelContext
    {
        string CommandLineTraceLevel { get; }

        string DiagnosticSectionTraceLevel { get; }

        string ServiceSectionTraceLevel { get; }
    }

    internal static class TrackEventName
    {
        public const string UserEnvironmentInformationException = "Tools.UserEnvironmentInformationException";
        public const string Logout = "Tools.Logout";
        public const string Login = "Tools.Login";
        public const string GetPackageByStream = "Tools.PackageRetrievalHelper.GetPackageByStream";
        public const string QueueTaskFailed = "Tools.Task.QueueTaskFailed";
        public const string SatisfactionSurveyMalconfiguration = "Tools.SatisfactionSurvey.Malconfigured";
    }
}
