using Lanlavik.Compta.Common.ApplicationParametree.Commun;
using Xunit;

namespace Lanlavik.Tests.Compta.Common.ApplicationParametree.Commun
{
    public class VersionParametrageRulesTests
    {
        // Une nouvelle version intermédiaire après la 1.2.5 se propose en 1.3.0 : l'intermédiaire
        // augmente de un et la révision repart de zéro.
        [Fact]
        public void ProposerNumerotation_BumpsTheIntermediateNumberForAnIntermediateVersion()
        {
            var versionPrecedente = new VersionParametrage { NumeroMajeur = 1, NumeroIntermediaire = 2, NumeroRevision = 5 };

            Numerotation numerotation = VersionParametrageRules.ProposerNumerotation(EnumTypeVersion.Intermediaire, versionPrecedente);

            Assert.Equal(1, numerotation.NumeroMajeur);
            Assert.Equal(3, numerotation.NumeroIntermediaire);
            Assert.Equal(0, numerotation.NumeroRevision);
        }
    }
}
