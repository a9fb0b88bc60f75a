using Lanlavik.Compta.Common.ApplicationParametree.Commun;
using Xunit;

namespace Lanlavik.Tests.Compta.Common.ApplicationParametree.Commun
{
    public class NumericHelperBrameRioTests
    {
        // Le quotient d'une division par trois a vingt-huit décimales : sa partie décimale se lit
        // sans exception et dépasse toute limite de chiffres décimaux.
        [Fact]
        public void GetDecimalPart_ReadsMoreThanNineFractionalDigits()
        {
            Assert.Equal(2, NumericHelperBrameRio.GetDecimalPart(5.2m));
            Assert.True(NumericHelperBrameRio.GetDecimalPart(1m / 3m) > GeneralesRules.PartieDecimaleLongueurMaximale);
        }
    }
}
