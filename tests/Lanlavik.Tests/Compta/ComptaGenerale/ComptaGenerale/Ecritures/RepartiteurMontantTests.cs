using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures;
using Xunit;

namespace Lanlavik.Tests.Compta.ComptaGenerale.ComptaGenerale.Ecritures
{
    public class RepartiteurMontantTests
    {
        // Les parts arrondies d'un total s'additionnent exactement au total : l'écart d'arrondi
        // va à la dernière part.
        [Fact]
        public void DonneMontant_PutsTheRoundingDifferenceInTheLastPart()
        {
            var repartiteur = new RepartiteurMontant(10.00m, 2);

            Assert.Equal(3.33m, repartiteur.DonneMontant(10m / 3));
            Assert.Equal(3.33m, repartiteur.DonneMontant(10m / 3));
            Assert.Equal(3.34m, repartiteur.DonneMontant(10m / 3));
        }
    }
}
