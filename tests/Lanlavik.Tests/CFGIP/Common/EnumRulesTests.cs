using System;
using System.Linq;
using Lanlavik.CFGIP.Common;
using Xunit;

namespace Lanlavik.Tests.CFGIP.Common
{
    public class EnumRulesTests
    {
        // Une combinaison d'applications se décompose en ses seules valeurs à un bit, dans l'ordre
        // de l'énumération ; la valeur nulle n'en fait jamais partie.
        [Fact]
        public void GetUniqueFlagedValues_SplitsACombinationIntoItsSingleFlags()
        {
            Application applications = Application.CFGIP | Application.Tortalia | Application.Isapaye;

            Enum[] valeurs = applications.GetUniqueFlagedValues().ToArray();

            Assert.Equal(new Enum[] { Application.Tortalia, Application.Isapaye, Application.CFGIP }, valeurs);
            Assert.Empty(Application.Aucune.GetUniqueFlagedValues());
        }
    }
}
