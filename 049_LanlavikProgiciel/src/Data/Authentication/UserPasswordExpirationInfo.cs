using System;

namespace Lanlavik.Progiciel.Data.Authentication
{
    /// <summary>
    /// Date d'expiration du mot de passe d'un utilisateur et son code de contrôle.
    /// </summary>
    public class UserPasswordExpirationInfo
    {
        /// <summary>
        /// Identifiant de l'utilisateur.
        /// </summary>
        public Guid UserId { get; set; }

        /// <summary>
        /// Login de l'utilisateur.
        /// </summary>
        public string Login { get; set; }

        /// <summary>
        /// Date d'expiration du mot de passe.
        /// </summary>
        public DateTime ExpirationDate { get; set; }

        /// <summary>
        /// Code de contrôle de la date d'expiration (empreinte de l'utilisateur et de la date).
        /// </summary>
        public string ExpirationDateControl { get; set; }
    }
}
