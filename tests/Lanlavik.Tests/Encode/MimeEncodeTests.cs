using Lanlavik.Encode;
using Xunit;

namespace Lanlavik.Tests.Encode
{
    public class MimeEncodeTests
    {
        // Le mot de passe SMTP des paramètres d'envoi de mails est enregistré en Base64 de son UTF-8
        // et relu tel quel avant l'envoi ; un mot de passe absent reste vide.
        [Fact]
        public void MimeDecodeString_GivesBackTheStoredSmtpPassword()
        {
            string motDePasse = "Décembre€2026!";

            string enregistre = MimeEncode.MimeEncodeString(motDePasse);

            Assert.Equal("RMOpY2VtYnJl4oKsMjAyNiE=", enregistre);
            Assert.Equal(motDePasse, MimeEncode.MimeDecodeString(enregistre));
            Assert.Equal(string.Empty, MimeEncode.MimeEncodeString(null));
            Assert.Equal(string.Empty, MimeEncode.MimeDecodeString(string.Empty));
        }
    }
}
