using System.Collections.Generic;
using Lanlavik.CFGIP.Common;
using Xunit;

namespace Lanlavik.Tests.CFGIP.Common
{
    public class SSORulesTests
    {
        // Les valeurs en clair sont encodées pour l'URL : une esperluette ou un espace dans une
        // valeur n'ajoute pas de paramètre au portail.
        [Fact]
        public void GenereSSO_EscapesTheClearValues()
        {
            var resultat = SSORules.GenereSSO(new List<string> { "a" }, "clef",
                new Dictionary<string, string> { { "user", "Dupont & Fils" }, { "ville", "Saint-Étienne" } });

            Assert.True(resultat.IsSuccess);
            Assert.StartsWith("?user=Dupont%20%26%20Fils&ville=Saint-%C3%89tienne&k=", resultat.Value);
        }
    }
}
