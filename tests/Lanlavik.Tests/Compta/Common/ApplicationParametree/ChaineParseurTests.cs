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

        // Un nombre écrit avec un point (constante de formule) ou avec une virgule se lit pareil.
        [Fact]
        public void TryParseNombreDecimal_AccepteLePointCommeLaVirgule()
        {
            decimal valeur;
            Assert.True(ChaineParseur.TryParseNombreDecimal("1.5", out valeur));
            Assert.Equal(1.5m, valeur);
            Assert.True(ChaineParseur.TryParseNombreDecimal("12,25", out valeur));
            Assert.Equal(12.25m, valeur);
            Assert.False(ChaineParseur.TryParseNombreDecimal("douze", out valeur));
        }
    }
}
