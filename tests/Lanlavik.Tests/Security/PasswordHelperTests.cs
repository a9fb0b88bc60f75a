using Lanlavik.Security;
using Xunit;

namespace Lanlavik.Tests.Security
{
    public class PasswordHelperTests
    {
        // Le mot de passe saisi est haché (PBKDF2, sel fixe) à chaque connexion, puis stocké haché à nouveau
        // avec un sel aléatoire : deux stockages du même mot de passe diffèrent, mais chacun reconnaît
        // ce mot de passe et lui seul.
        [Fact]
        public void CheckPassword_RecognisesOnlyThePasswordThatWasStored()
        {
            string saisi = "Compta2026!".CryptPassword();
            string premierStockage = saisi.EncodePassword();
            string secondStockage = saisi.EncodePassword();

            Assert.Equal(saisi, "Compta2026!".CryptPassword());
            Assert.NotEqual("Compta2026!", saisi);
            Assert.NotEqual(premierStockage, secondStockage);
            Assert.True("Compta2026!".CryptPassword().CheckPassword(premierStockage));
            Assert.True(saisi.CheckPassword(secondStockage));
            Assert.False("compta2026!".CryptPassword().CheckPassword(premierStockage));
            Assert.Equal(string.Empty.CryptPassword(), ((string)null).CryptPassword());
        }
    }
}
