using Lanlavik.Compta.Common;
using Xunit;

namespace Lanlavik.Tests.Compta.Common
{
    public class EnumBooleenHelperTests
    {
        // Un booléen s'écrit Oui / Non dans les écrans et se relit dans l'autre sens ; une valeur
        // absente reste absente.
        [Fact]
        public void BoolVersEnumBooleen_MapsTrueToOuiAndBack()
        {
            Assert.Equal(EnumBooleen.Oui, EnumBooleenHelper.BoolVersEnumBooleen(true));
            Assert.Equal(EnumBooleen.Non, EnumBooleenHelper.BoolVersEnumBooleen(false));
            Assert.Null(EnumBooleenHelper.BoolVersEnumBooleen(null));

            Assert.True(EnumBooleenHelper.EnumBooleenVersBool(EnumBooleen.Oui));
            Assert.False(EnumBooleenHelper.EnumBooleenVersBool(EnumBooleen.Non));
            Assert.Null(EnumBooleenHelper.EnumBooleenVersBool(null));
        }
    }
}
