using Lanlavik.Compta.Common.ApplicationParametree.Administrer;
using Lanlavik.Compta.Common.ApplicationParametree.Commun;
using Xunit;

namespace Lanlavik.Tests.Compta.Common.ApplicationParametree.Administrer
{
    public class DonneeDefinitionRulesTests
    {
        // Un format décimal « chiffres entiers, chiffres décimaux » s'écrit avec une virgule comme
        // avec un point : « 5,2 » vaut « 5.2 », et une valeur à six chiffres entiers le dépasse.
        [Fact]
        public void VerifierFormat_ReadsADecimalFormatWrittenWithACommaLikeOneWithADot()
        {
            Assert.Equal(EnumVerificationFormat.FormatValide, DonneeDefinitionRules.VerifierFormat(EnumTypeDonnee.Decimal, "5,2"));
            Assert.True(DonneeDefinitionRules.VerifierValeur(EnumTypeDonnee.Decimal, "5,2", 12345.6m));
            Assert.False(DonneeDefinitionRules.VerifierValeur(EnumTypeDonnee.Decimal, "5,2", 123456.7m));
        }
    }
}
