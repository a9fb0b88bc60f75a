using Lanlavik.Compta.Common;
using Xunit;

namespace Lanlavik.Tests.Compta.Common
{
    public class ComptaRulesTests
    {
        // Un taux est un pourcentage du montant ; un taux nul donne zéro, et sans taux ou sans
        // montant il n'y a pas de résultat.
        [Fact]
        public void AppliquerTauxMontant_TakesThePercentageOfTheAmount()
        {
            Assert.Equal(11m, ComptaRules.AppliquerTauxMontant(5.5m, 200m));
            Assert.Equal(0m, ComptaRules.AppliquerTauxMontant(0m, 200m));
            Assert.Null(ComptaRules.AppliquerTauxMontant(null, 200m));
            Assert.Null(ComptaRules.AppliquerTauxMontant(20m, null));
        }
    }
}
