using System;
using Xunit;

namespace Lanlavik.Tests
{
    public class DecimalHelperTests
    {
        // Sur des montants facultatifs, une somme ou une différence compte un montant absent pour zéro
        // et n'est absente que si les deux le sont ; un produit est absent dès qu'un facteur l'est.
        [Theory]
        [InlineData("7", null, "7", "7", null)]
        [InlineData(null, "7", "7", "-7", null)]
        [InlineData(null, null, null, null, null)]
        [InlineData("7", "2", "9", "5", "14")]
        public void AddSubtractMultiply_TreatAMissingAmountAsTheRuleSays(string a, string b, string somme, string difference, string produit)
        {
            decimal? x = Lire(a), y = Lire(b);

            Assert.Equal(Lire(somme), x.Add(y));
            Assert.Equal(Lire(difference), x.Subtract(y));
            Assert.Equal(Lire(produit), DecimalHelper.Multiply(x, y));
            Assert.Equal(Lire(somme) ?? 0m, DecimalHelper.Add(x, y, 0m));
        }

        private static decimal? Lire(string montant)
        {
            return montant == null ? (decimal?)null : decimal.Parse(montant, System.Globalization.CultureInfo.InvariantCulture);
        }
    }
}
