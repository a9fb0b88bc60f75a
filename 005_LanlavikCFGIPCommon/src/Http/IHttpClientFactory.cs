namespace Lanlavik.CFGIP.Common.Http
{
    using System.Net.Http;

    /// <summary>
    /// Permet de faire le lien entre la leur classe dans Lanlavik.CFGIP.Http pour éviter les références cycliques avec Lanlavik.CFGIP.Clients
    /// </summary>
    public interface IHttpClientFactory
    {
        /// <summary>
        /// Méthode pour récupérer un client HTTP paramétrée
        /// </summary>
        /// <returns>Un client HTTP paramétrée</returns>
        HttpClient DonnerHttpClient();
    }
}
