namespace Lanlavik.Progiciel.Data.Domain
{
    /// <summary>
    /// Résultat d'une authentification : l'utilisateur et ses jetons.
    /// </summary>
    public class AuthenticationResult
    {
        public User User { get; set; }

        public string AccessToken { get; set; }

        public string RefreshToken { get; set; }

        /// <summary>
        /// Vrai quand le domaine applicatif de l'utilisateur est déjà initialisé.
        /// </summary>
        public bool IsApplicationDomainInitialized { get; set; }
    }
}
