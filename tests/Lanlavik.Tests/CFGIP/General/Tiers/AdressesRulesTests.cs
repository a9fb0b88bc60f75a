using Lanlavik.CFGIP.General.Tiers;
using Xunit;

namespace Lanlavik.Tests.CFGIP.General.Tiers
{
    public class AdressesRulesTests
    {
        // Une ligne d'adresse se découpe en numéro (chiffres de tête), indice de répétition (bis,
        // ter, qua, qui, quater, casse ignorée) et voie ; un mot qui commence comme un indice reste
        // dans la voie.
        [Theory]
        [InlineData("12 bis rue des Lilas", "12", "Bis", "rue des Lilas")]
        [InlineData(" 3 TER avenue Foch ", "3", "Ter", "avenue Foch")]
        [InlineData("7 quater impasse Nord", "7", "Quater", "impasse Nord")]
        [InlineData("5 Terrasse du Port", "5", "", "Terrasse du Port")]
        [InlineData("place Bellecour", "", "", "place Bellecour")]
        [InlineData("", "", "", "")]
        public void ExtraitInformationsAdresse_SplitsNumberSuffixAndStreet(string adresse, string numero, string extension, string rue)
        {
            AdressesRules.ExtraitInformationsAdresse(adresse, out string n, out string e, out string r);

            Assert.Equal(new[] { numero, extension, rue }, new[] { n, e, r });
        }
    }
}
