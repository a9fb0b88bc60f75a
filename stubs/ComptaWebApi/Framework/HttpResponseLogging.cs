// Stand-in for the suite's web API client framework (Lanlavik.Compta.Framework.Concepts.Logging), an
// outside library that no package registry serves: a response as the clients log it.
using System.Net;

namespace Lanlavik.Compta.Framework.Concepts.Logging
{
    /// <summary>
    /// Réponse HTTP reçue par un client d'API web.
    /// </summary>
    public class HttpResponseLogging
    {
        public string HttpPath { get; set; }

        public HttpStatusCode HttpStatusCode { get; set; }
    }
}
