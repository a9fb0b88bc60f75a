/*
 * Checks Math.Round on decimal amounts for each rounding kind, parsing with the invariant culture
 * so "." reads as the decimal separator on any machine.
 */
using Xunit;

namespace Lanlavik.Tests
{
    public class MathTests
    {
        /// <summary>
        /// The cases expect RoundOff to push a midpoint away from zero (2.345 to 2.35, -2.345 to
        /// -2.35), RoundUp to raise 2.341 to 2.35 and RoundDown to cut 2.349 to 2.34.
        /// </summary>
        [Theory]
        [InlineData(Math.RoundKind.RoundOff, "2.345", "2.35")]
        [InlineData(Math.RoundKind.RoundOff, "-2.345", "-2.35")]
        [InlineData(Math.RoundKind.RoundUp, "2.341", "2.35")]
        [InlineData(Math.RoundKind.RoundDown, "2.349", "2.34")]
        public void Round_RoundsAmountsToTheDecimalsAsTheKindSays(Math.RoundKind kind, string montant, string attendu)
        {
            decimal value = decimal.Parse(montant, System.Globalization.CultureInfo.InvariantCulture);
            decimal expected = decimal.Parse(attendu, System.Globalization.CultureInfo.InvariantCulture);

            Assert.Equal(expected, Math.Round(kind, value, 2));
        }
    }
}
