// Stand-in for the authentication web API contracts (Co.Authentication.Domain), an outside library
// that no package registry serves: the answer of the authentication API, read from its JSON.
namespace Co.Authentication.Domain.Responses
{
    /// <summary>
    /// Réponse de l'API d'authentification.
    /// </summary>
    public class AuthenticateResponse
    {
    }
}
