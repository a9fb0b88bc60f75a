using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures;
using Lanlavik.Compta.ComptaGenerale.Emprunt;
using Xunit;

namespace Lanlavik.Tests.Compta.ComptaGenerale.Emprunt
{
    public class EmpruntRulesTests
    {
        // Situation d'un compte d'emprunt : le débit extourné sort du débit de la période et vient
        // en moins du solde antérieur, si bien que le total reste crédit moins débit.
        [Fact]
        public void DeterminerMontantCapitauxDesSituations_RetrancheLeDebitExtourneDuSoldeAnterieur()
        {
            var cumul = new CumulMouvement
            {
                CumulCredit = 1000m,
                CumulCreditANouveau = 1000m,
                CumulDebit = 500m,
                CumulDebitExtourne = 200m,
            };

            var montants = EmpruntRules.DeterminerMontantCapitauxDesSituations(cumul, 2, true);

            Assert.Equal(800m, montants.Item1);
            Assert.Equal(300m, montants.Item3);
            Assert.Equal(500m, montants.Item4);
        }
    }
}
