using System;
using System.Globalization;
using Lanlavik.Security.Cryptography;

namespace Lanlavik.Progiciel.Data.Authentication
{
    /// <summary>
    /// Base des annuaires d'utilisateurs.
    /// </summary>
    public abstract class UserDirectoryBase
    {
        /// <summary>
        /// Construit les informations d'expiration du mot de passe d'un utilisateur : la date et son
        /// code de contrôle, empreinte SHA-256 de l'identifiant, du login et de la date.
        /// </summary>
        /// <param name="userId">Identifiant de l'utilisateur</param>
        /// <param name="login">Login de l'utilisateur</param>
        /// <param name="expirationDate">Date d'expiration du mot de passe</param>
        public static UserPasswordExpirationInfo GenerateNewPasswordExpirationInfo(Guid userId, string login, DateTime expirationDate)
        {
            string valeur = string.Format(CultureInfo.InvariantCulture, "{0}|{1}|{2:yyyyMMddHHmmss}",
                userId, (login ?? string.Empty).ToUpperInvariant(), expirationDate);

            return new UserPasswordExpirationInfo
            {
                UserId = userId,
                Login = login,
                ExpirationDate = expirationDate,
                ExpirationDateControl = ShaHashHelper.HashWithSha256(valeur)
            };
        }
    }
}
