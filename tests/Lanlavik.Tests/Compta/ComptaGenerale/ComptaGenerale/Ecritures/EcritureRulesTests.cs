using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures;
using Xunit;

namespace Lanlavik.Tests.Compta.ComptaGenerale.ComptaGenerale.Ecritures
{
    public class EcritureRulesTests
    {
        // Solde affiché d'une écriture : un débit supérieur au crédit donne un solde débiteur,
        // libellé comme celui du solde réel.
        [Fact]
        public void DonnerSoldeMontant_LabelsADebitBalanceAsDebit()
        {
            Assert.Equal(EcritureRules.DonnerSoldeMontantReel(150m, 100m, 2), EcritureRules.DonnerSoldeMontant(150m, 100m, 2));
            Assert.Equal(EcritureRules.DonnerSoldeMontantReel(100m, 150m, 2), EcritureRules.DonnerSoldeMontant(100m, 150m, 2));
        }
    }
}
