using Lanlavik.Compta.Common.ApplicationParametree;
using Xunit;

namespace Lanlavik.Tests.Compta.Common.ApplicationParametree
{
    public class ChaineParseurTests
    {
        // Une chaîne de formule entre guillemets perd ses guillemets et ses guillemets échappés
        // sont rendus ; une chaîne sans guillemet d'ouverture reste telle quelle.
        [Fact]
        public void ParseChaine_RetireLesGuillemetsEtRendLesEchappements()
        {
            Assert.Equal("a\"b", ChaineParseur.ParseChaine("\"a\\\"b\""));
            Assert.Equal("abc", ChaineParseur.ParseChaine("abc"));
            Assert.Equal(string.Empty, ChaineParseur.ParseChaine(string.Empty));
        }
    }
}
