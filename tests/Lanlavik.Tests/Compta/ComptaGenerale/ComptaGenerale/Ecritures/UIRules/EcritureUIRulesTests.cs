using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.UIRules;
using Xunit;

namespace Lanlavik.Tests.Compta.ComptaGenerale.ComptaGenerale.Ecritures.UIRules
{
    public class EcritureUIRulesTests
    {
        // Saisie des écritures : le pas des flèches d'un montant est la plus petite unité de la devise
        // (0,01 pour deux décimales), et 1 pour une devise sans décimale.
        [Fact]
        public void AjusterPasIncrementation_StepsByTheSmallestUnitOfTheCurrency()
        {
            Assert.Equal(0.01, EcritureUIRules.AjusterPasIncrementation(2), 10);
            Assert.Equal(1d, EcritureUIRules.AjusterPasIncrementation(0));
        }
    }
}
