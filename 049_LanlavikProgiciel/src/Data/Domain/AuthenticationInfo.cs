using System.Security;

namespace Lanlavik.Progiciel.Data.Domain
{
    /// <summary>
    /// Ce qu'une demande d'authentification transmet : l'utilisateur et son mot de passe, ou les
    /// jetons à rafraîchir.
    /// </summary>
    public class AuthenticationInfo
    {
        /// <summary>
        /// Indique si le mot de passe circule chiffré (sécurité embarquée du serveur).
        /// </summary>
        public static bool EncryptPassword { get; set; }

        public int DomainId { get; set; }

        public string UserLogin { get; set; }

        /// <summary>
        /// Mot de passe saisi sur ce poste.
        /// </summary>
        public SecureString ClientPassword { get; set; }

        /// <summary>
        /// Mot de passe sous la forme que le domaine conserve.
        /// </summary>
        public string EncryptedUserPass { get; set; }

        /// <summary>
        /// Vrai pour obtenir de nouveaux jetons à partir du jeton de rafraîchissement.
        /// </summary>
        public bool UseRefreshToken { get; set; }

        public string AccessToken { get; set; }

        public string RefreshToken { get; set; }
    }
}
