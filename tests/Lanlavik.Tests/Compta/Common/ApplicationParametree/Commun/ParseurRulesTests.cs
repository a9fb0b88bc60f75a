using Lanlavik.Compta.Common.ApplicationParametree.Commun;
using Xunit;

namespace Lanlavik.Tests.Compta.Common.ApplicationParametree.Commun
{
    public class ParseurRulesTests
    {
        // Dans une fonction comptable, le compte de fin ne peut précéder le compte de début ; une
        // borne absente ne se contrôle pas.
        [Fact]
        public void VerifierCompteFinSuperieurCompteDebut_RefusesAnEndAccountBeforeTheStartAccount()
        {
            Assert.True(ParseurRules.VerifierCompteFinSuperieurCompteDebut("401", "411").IsSuccess);
            Assert.False(ParseurRules.VerifierCompteFinSuperieurCompteDebut("411", "401").IsSuccess);
            Assert.True(ParseurRules.VerifierCompteFinSuperieurCompteDebut("411", null).IsSuccess);
        }
    }
}
