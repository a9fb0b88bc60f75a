// Stand-in for the suite's web API client framework (Lanlavik.Compta.Framework.Concepts.Logging), an
// outside library that no package registry serves: the log the web API clients write to.
using System;

namespace Lanlavik.Compta.Framework.Concepts.Logging
{
    /// <summary>
    /// Journal des clients d'API web.
    /// </summary>
    public interface ILoggerService
    {
        void AddProperty(string key, object value);

        void LogDebug(string format, params object[] values);

        void LogInformation(string format, params object[] values);

        void LogWarning(string format, params object[] values);

        void LogError(string format, params object[] values);

        void LogException(Exception exception, string format, params object[] values);

        void LogHttpRequest(HttpRequestLogging httpRequestLogging);

        void LogHttpResponse(HttpResponseLogging httpResponseLogging);
    }
}
