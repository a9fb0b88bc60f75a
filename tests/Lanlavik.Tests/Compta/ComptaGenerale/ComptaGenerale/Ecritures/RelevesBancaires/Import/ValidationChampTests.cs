using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires.Import;
using Xunit;

namespace Lanlavik.Tests.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires.Import
{
    public class ValidationChampTests
    {
        // Montant d'un fichier BAN sur 9 chiffres entiers et 2 décimales : une partie trop longue,
        // entière ou décimale, rend le fichier incorrect.
        [Fact]
        public void ValidationFormatDecimal_PartieTropLongue_EstRefusee()
        {
            Assert.True(ValidationChamp.ValidationFormatDecimal("123.45", 9, 2).IsSuccess);
            Assert.False(ValidationChamp.ValidationFormatDecimal("1234567890.50", 9, 2).IsSuccess);
            Assert.False(ValidationChamp.ValidationFormatDecimal("12.345", 9, 2).IsSuccess);
            Assert.False(ValidationChamp.ValidationFormatDecimal("1234567890", 9, 2).IsSuccess);
        }
    }
}
