using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs;
using Xunit;

namespace Lanlavik.Tests.Compta.ComptaGenerale.ComptaGenerale.TVAs
{
    public class CalculTVARulesTests
    {
        // Saisie TTC : débit et crédit TTC et autres montants se compensent, le solde au débit donne
        // un HT et une TVA au crédit, arrondis de façon que HT + TVA = TTC ; un solde nul ne donne rien.
        [Fact]
        public void CalculerMontantsHtTva_CompenseLesMontants_EtEquilibreHtPlusTva()
        {
            decimal? htDebit, htCredit, tvaDebit, tvaCredit;

            CalculTVARules.CalculerMontantsHtTva(20m, 150m, 30m, null, 20m, 2, out htDebit, out htCredit, out tvaDebit, out tvaCredit);
            Assert.Equal(83.33m, htCredit);
            Assert.Equal(16.67m, tvaCredit);
            Assert.Null(htDebit);
            Assert.Null(tvaDebit);

            CalculTVARules.CalculerMontantsHtTva(5.5m, null, 211m, null, null, 2, out htDebit, out htCredit, out tvaDebit, out tvaCredit);
            Assert.Equal(200m, htDebit);
            Assert.Equal(11m, tvaDebit);

            CalculTVARules.CalculerMontantsHtTva(20m, 50m, 50m, null, null, 2, out htDebit, out htCredit, out tvaDebit, out tvaCredit);
            Assert.Null(htDebit);
            Assert.Null(htCredit);
        }
    }
}
