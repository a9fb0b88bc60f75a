using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures;
using Xunit;

namespace Lanlavik.Tests.Compta.ComptaGenerale.ComptaGenerale.Ecritures
{
    public class MouvementRulesTests
    {
        // Montants d'un mouvement : un montant est obligatoire, débit et crédit à la fois sont refusés,
        // débit et crédit à zéro sont acceptés en vidant le crédit.
        [Fact]
        public void ControlerMontantDebitCredit_ExigeUnSeulMontant()
        {
            var rules = new MouvementRules();
            var sansMontant = new MvtInfosBase { NoOrdre = 1 };
            var lesDeux = new MvtInfosBase { NoOrdre = 2, MontantDebit = 10m, MontantCredit = 5m };
            var zeros = new MvtInfosBase { NoOrdre = 3, MontantDebit = 0m, MontantCredit = 0m };
            var debit = new MvtInfosBase { NoOrdre = 4, MontantDebit = 10m, MontantCredit = 0m };

            Assert.False(rules.ControlerMontantDebitCredit(sansMontant).IsSuccess);
            Assert.False(rules.ControlerMontantDebitCredit(lesDeux).IsSuccess);
            Assert.True(rules.ControlerMontantDebitCredit(zeros).IsSuccess);
            Assert.Null(zeros.MontantCredit);
            Assert.True(rules.ControlerMontantDebitCredit(debit).IsSuccess);
        }
    }
}
