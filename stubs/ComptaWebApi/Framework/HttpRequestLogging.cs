// Stand-in for the suite's web API client framework (Lanlavik.Compta.Framework.Concepts.Logging), an
// outside library that no package registry serves: a request as the clients log it.
namespace Lanlavik.Compta.Framework.Concepts.Logging
{
    /// <summary>
    /// Requête HTTP envoyée par un client d'API web.
    /// </summary>
    public class HttpRequestLogging
    {
        public string HttpMethod { get; set; }

        public string HttpPath { get; set; }
    }
}
