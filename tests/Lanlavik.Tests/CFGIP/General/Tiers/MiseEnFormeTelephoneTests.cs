using Lanlavik.CFGIP.General.Tiers;
using Xunit;

namespace Lanlavik.Tests.CFGIP.General.Tiers
{
    public class MiseEnFormeTelephoneTests
    {
        // Plusieurs numéros séparés par des barres obliques gardent leur ordre de saisie, chacun
        // découpé en paires ; les segments vides sont ignorés.
        [Fact]
        public void Format_MultiNumerosKeepsTheEnteredOrder()
        {
            var formateur = new MiseEnFormeTelephone();

            string texte = string.Format(formateur, "{0:multitelephoneseparateurslash}", "0123456789/ /0987654321/123");

            Assert.Equal("01 23 45 67 89 / 09 87 65 43 21 / 1 23", texte);
        }
    }
}
