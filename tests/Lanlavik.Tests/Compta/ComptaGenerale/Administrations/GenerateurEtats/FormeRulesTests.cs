using System.Collections.Generic;
using Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats;
using Xunit;

namespace Lanlavik.Tests.Compta.ComptaGenerale.Administrations.GenerateurEtats
{
    public class FormeRulesTests
    {
        // Version suivante d'une forme : la retenue d'un dernier chiffre 9 qui atteint le point
        // ouvre un chiffre de plus, 1.9 donne 1.10 (et non un numéro vide).
        [Fact]
        public void IncrementerNumeroVersion_CarriesPastTheDot()
        {
            Assert.Equal("1.10", FormeRules.IncrementerNumeroVersion("1.9", new List<string> { "1.0", "1.9" }));
        }
    }
}
