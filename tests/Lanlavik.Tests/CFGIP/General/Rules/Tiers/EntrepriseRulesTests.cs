using Lanlavik.CFGIP.General.Rules.Tiers;
using Xunit;

namespace Lanlavik.Tests.CFGIP.General.Rules.Tiers
{
    public class EntrepriseRulesTests
    {
        // Un SIRET valide a 14 chiffres (espaces ignorés), un SIREN valide et une clé de Luhn juste
        // sur l'ensemble ; le SIREN et le NIC s'en déduisent et le recomposent.
        [Fact]
        public void EstSiretValide_ChecksTheLuhnKeysOfSirenAndSiret()
        {
            Assert.True(EntrepriseRules.EstSiretValide("123 456 782 00002"));
            Assert.False(EntrepriseRules.EstSiretValide("12345678200003"));
            Assert.False(EntrepriseRules.EstSiretValide("12345678900007"));
            Assert.False(EntrepriseRules.EstSiretValide("1234567820000"));
            Assert.False(EntrepriseRules.EstSirenValide("123456789"));

            Assert.Equal("123 456 782", EntrepriseRules.DeduireSirenDeSiret("123 456 782 00002"));
            Assert.Equal("00002", EntrepriseRules.DeduireNicDeSiret("123 456 782 00002"));
            Assert.Equal("12345678200002", EntrepriseRules.DonnerSiret("123456782", "00002"));
            Assert.Equal(string.Empty, EntrepriseRules.DonnerSiret(null, "00002"));
        }
    }
}
