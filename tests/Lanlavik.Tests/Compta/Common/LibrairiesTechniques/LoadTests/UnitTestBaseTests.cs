using System.Collections.Generic;
using Lanlavik.Compta.Common.LibrairiesTechniques.LoadTests;
using Xunit;

namespace Lanlavik.Tests.Compta.Common.LibrairiesTechniques.LoadTests
{
    public class UnitTestBaseTests
    {
        private sealed class TestUnitaire : UnitTestBase
        {
        }

        // Un paramètre présent mais vide se lit comme la valeur par défaut du type, comme un
        // paramètre absent ; une valeur renseignée est convertie.
        [Fact]
        public void GetParameter_ValeurVideDonneLaValeurParDefaut()
        {
            var test = new TestUnitaire { Parameters = new Dictionary<string, string> { { "NB", "" }, { "MAX", "12" } } };

            Assert.Equal(0, test.GetParameter<int>("NB"));
            Assert.Equal(12, test.GetParameter<int>("MAX"));
        }
    }
}
