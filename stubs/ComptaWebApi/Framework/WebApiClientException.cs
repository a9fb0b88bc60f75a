// Stand-in for the suite's web API client framework (Lanlavik.Compta.Framework.WebAPI), an outside
// library that no package registry serves: the error of a call that the API answered with a
// failure status.
using System;
using System.Net;

namespace Lanlavik.Compta.Framework.WebAPI.Client
{
    /// <summary>
    /// Réponse en échec d'une API web.
    /// </summary>
    public class WebApiClientException : Exception
    {
        public WebApiClientException(HttpStatusCode statusCode, string path, string content)
            : base(string.IsNullOrWhiteSpace(content) ? string.Format("{0} : {1}", path, statusCode) : content)
        {
            StatusCode = statusCode;
            Path = path;
        }

        public HttpStatusCode StatusCode { get; }

        public string Path { get; }
    }
}
