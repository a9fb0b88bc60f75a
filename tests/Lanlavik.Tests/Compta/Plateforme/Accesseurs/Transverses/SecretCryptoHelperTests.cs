using System;
using System.Security.Cryptography;
using System.Text;
using Lanlavik.Compta.Plateforme.Accesseurs.Transverses;
using Xunit;

namespace Lanlavik.Tests.Compta.Plateforme.Accesseurs.Transverses
{
    public class SecretCryptoHelperTests
    {
        // Le secret d'un domaine créé sur la plateforme est chiffré avec une clé propre au domaine,
        // le vecteur d'initialisation en tête : seul le même domaine le relit, un autre domaine ne le peut pas.
        [Fact]
        public void Decrypt_GivesBackTheSecretOnlyForTheDomainThatEncryptedIt()
        {
            byte[] secret = Encoding.UTF8.GetBytes("secret-du-domaine-42");

            byte[] chiffre = SecretCryptoHelper.Encrypt(42, secret);

            Assert.NotEqual(secret, chiffre);
            Assert.Equal(secret, SecretCryptoHelper.Decrypt(42, chiffre));
            byte[] reluParUnAutre = null;
            try
            {
                reluParUnAutre = SecretCryptoHelper.Decrypt(43, chiffre);
            }
            catch (CryptographicException)
            {
            }
            Assert.False(reluParUnAutre != null && reluParUnAutre.Length == secret.Length && Encoding.UTF8.GetString(reluParUnAutre) == "secret-du-domaine-42");
        }
    }
}
