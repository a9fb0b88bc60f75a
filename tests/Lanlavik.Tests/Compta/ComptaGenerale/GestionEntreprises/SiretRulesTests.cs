/*
 * Checks SiretRules.VerifierSiret on four inputs through its IsSuccess flag. A 14-digit number and
 * an empty string pass, while 13 digits, or 14 characters ending in a letter, fail.
 */
using Lanlavik.Compta.ComptaGenerale.GestionEntreprises;
using Xunit;

namespace Lanlavik.Tests.Compta.ComptaGenerale.GestionEntreprises
{
    public class SiretRulesTests
    {
        // Un SIRET saisi compte exactement 14 chiffres ; vide, il n'est pas exigé.
        [Theory]
        [InlineData("73282932000074", true)]
        [InlineData("", true)]
        [InlineData("7328293200007", false)]
        [InlineData("7328293200007A", false)]
        public void VerifierSiret_ExigeQuatorzeChiffres(string siret, bool valide)
        {
            Assert.Equal(valide, SiretRules.VerifierSiret(siret).IsSuccess);
        }
    }
}
