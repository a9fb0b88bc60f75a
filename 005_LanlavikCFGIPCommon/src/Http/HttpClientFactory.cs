namespace Lanlavik.CFGIP.Common.Http
{
    using System.Net.Http;

    /// <summary>
    /// Fabrique des clients HTTP : un nouveau client à chaque demande, que l'appelant paramètre
    /// (adresse, en-têtes) puis libère.
    /// </summary>
    public class HttpClientFactory : IHttpClientFactory
    {
        /// <summary>
        /// Méthode pour récupérer un client HTTP
        /// </summary>
        /// <returns>Un nouveau client HTTP, passant par le proxy du système</returns>
        public HttpClient DonnerHttpClient()
        {
            return new HttpClient(new HttpClientHandler { UseProxy = true }, true);
        }
    }
}
