// Stand-in for the authentication web API client (Lanlavik.Compta.Authenticate.Api.WebApiClient), an
// outside library that no package registry serves: the address and headers of the authentication
// API.
using Lanlavik.Compta.Framework.Configuration.Domain.Settings.WebAPI;

namespace Lanlavik.Compta.Authenticate.Api.WebApiClient.Settings
{
    /// <summary>
    /// Adresse et en-têtes de l'API d'authentification.
    /// </summary>
    public class AuthenticateWebApiClientSettings : WebApiClientSettings
    {
    }
}
