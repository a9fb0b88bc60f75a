using Microsoft.IdentityModel.Tokens;
using System;
using System.IdentityModel.Tokens.Jwt;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.MideVo
{
    /// <summary>
    /// Ensemble des règles relatives aux jetons de sécurité.
    /// </summary>
    public static class SecuriteRules
    {
        #region Méthodes publiques

        /// <summary>
        /// Détermine si un jeton JWT est valide.
        /// </summary>
        /// <param name="jwtAsString">Jeton JWT exprimé sous forme de chaîne de caractères.</param>
        /// <param name="dureeMinimaleRestanteEnMinutes">
        /// Durée minimale restante en minutes à partir de l'instant actuel APRES laquelle le jeton doit être considéré
        /// invalide. 1 par défaut.
        /// </param>
        /// <returns><c>true</c> si le jeton est valide; <c>false</c> sinon.</returns>
        public static bool EstValide(string jwtAsString, uint dureeMinimaleRestanteEnMinutes = 1)
        {
            // Null, empty or whitespace-only input is reported as invalid without being parsed.
            if (string.IsNullOrWhiteSpace(jwtAsString))
            {
                return false;
            }

            JwtSecurityTokenHandler jwtSH = new JwtSecurityTokenHandler();
            // ReadToken only parses the token; it does not check the signature, so this method
            // judges expiry alone.
            SecurityToken securityToken = jwtSH.ReadToken(jwtAsString);

            // Needs more than the margin left: with the default of 1 minute, a token expiring 30
            // seconds from now is already rejected.
            return securityToken.ValidTo.IsGreaterThan(DateTime.UtcNow.AddMinutes(dureeMinimaleRestanteEnMinutes));
        }

        #endregion
    }
}
