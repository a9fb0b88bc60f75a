// Stand-in for the authentication web API contracts (Co.Authentication.Domain), an outside library
// that no package registry serves: the answer of the authentication API, read from its JSON (the
// tokens that the web services of the domain and of its accounting file accept).
namespace Co.Authentication.Domain.Responses
{
    /// <summary>
    /// Réponse de l'API d'authentification.
    /// </summary>
    public class AuthenticateResponse
    {
        /// <summary>
        /// Jeton d'accès aux services web (vide si l'authentification est refusée).
        /// </summary>
        public string AccessToken { get; set; }

        /// <summary>
        /// Jeton de renouvellement du jeton d'accès.
        /// </summary>
        public string RefreshToken { get; set; }
    }
}
