// Stand-in for the authentication web API client (Lanlavik.Compta.Authenticate.Api.WebApiClient), an
// outside library that no package registry serves: the calls of the authentication API, which the
// accounting's own client implements.
using Co.Authentication.Domain.Responses;

namespace Lanlavik.Compta.Authenticate.Api.WebApiClient.Services
{
    /// <summary>
    /// Client de l'API d'authentification : création et mise à jour du domaine, authentification.
    /// </summary>
    public interface IAuthenticationWebApiClient
    {
        AuthenticateResponse CreateDomain(string domainId, string clientId);

        AuthenticateResponse UpdateDomain(string domainId, string clientId, string accountingFileId);

        AuthenticateResponse Authenticate(string domainId, string clientId, string accountingFileId);
    }
}
