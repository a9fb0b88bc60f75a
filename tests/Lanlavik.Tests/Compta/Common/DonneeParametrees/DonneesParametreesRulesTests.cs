using Lanlavik.Compta.Common.DonneeParametrees;
using Xunit;

namespace Lanlavik.Tests.Compta.Common.DonneeParametrees
{
    public class DonneesParametreesRulesTests
    {
        // Une expression dont le premier point précède le premier tiret n'est pas une donnée
        // paramétrée : elle donne un avertissement au lieu d'une exception.
        [Fact]
        public void VerifierExpressionDonneeParametree_WarnsOnADotBeforeTheDash()
        {
            Assert.False(DonneesParametreesRules.VerifierExpressionDonneeParametree("ENT-CLI.Code").HasViolations());
            Assert.True(DonneesParametreesRules.VerifierExpressionDonneeParametree("ENT.CLI-Code").HasViolations());
        }
    }
}
