using System.Collections.Generic;
using System.Security.Claims;

namespace Lanlavik.IdentityModel
{
    /// <summary>
    /// Interface implémentant la création et la vérification de token.
    /// </summary>
    public interface ITokenManager
    {
        /// <summary>
        /// Validate a token and return the principal associated, not null if valid.
        /// </summary>
        /// <param name="token">Token to validate</param>
        /// <param name="secretType">Secret should be use to check the signature</param>
        ClaimsPrincipal ValidateToken(string token, SecretType secretType = SecretType.Standard);

        /// <summary>
        /// Validate a token and return the principal associated, not null if valid. Doesn't verify the token lifetime.
        /// </summary>
        /// <param name="token">Token to validate</param>
        /// <param name="secretType">Secret should be use to check the signature</param>
        ClaimsPrincipal ValidateTokenWithoutLifetime(string token, SecretType secretType = SecretType.Standard);

        /// <summary>
        /// Check if the token is valid.
        /// </summary>
        /// <param name="token">Token to validate</param>
        /// <param name="secretType">Secret should be use to check the signature</param>
        bool IsValid(string token, SecretType secretType = SecretType.Standard);

        /// <summary>
        /// Check if the token is valid. Doesn't verify the token lifetime.
        /// </summary>
        /// <param name="token">Token to validate</param>
        /// <param name="secretType">Secret should be use to check the signature</param>
        bool IsValidWithoutLifetime(string token, SecretType secretType = SecretType.Standard);

        /// <summary>
        /// Method allowing the plugins to be able to create a token whose contains the context and some business information.
        /// </summary>
        /// <param name="contextClaims">Claims that we want to transmit in the token</param>
        /// <param name="expireMinutes">Number of minutes at the end of which the token will be expired. The value is 0 or less for a token with no expiration date</param>
        /// <param name="secretType">Secret should be use to sign the token</param>
        string GenerateToken(IEnumerable<Claim> contextClaims, int expireMinutes = 20, SecretType secretType = SecretType.Standard);

        /// <summary>
        /// Method allowing the plugins to be able to create a token whose contains the context and some business information.
        /// </summary>
        /// <param name="symmetricKey">SymmetricKey used to sign the token</param>
        /// <param name="appliesTo">The recipient of the token. Only the target specified will allowed to check and validate the token</param>
        /// <param name="issuer">The issuer of the token</param>
        /// <param name="contextClaims">Claims that we want to transmit in the token</param>
        /// <param name="expireMinutes">Number of minutes at the end of which the token will be expired. The value is 0 or less for a token with no expiration date</param>
        string GenerateToken(byte[] symmetricKey, string appliesTo, string issuer, IEnumerable<Claim> contextClaims, int expireMinutes = 20);
    }

    /// <summary>
    /// Enumeration of the differents type of secret key that a TokenManager can provide
    /// </summary>
    public enum SecretType
    {
        /// <summary>
        /// Key used for basic need
        /// </summary>
        Standard,

        /// <summary>
        /// Key dedicated to the changing password use case
        /// </summary>
        ChangePassword
    }
}
