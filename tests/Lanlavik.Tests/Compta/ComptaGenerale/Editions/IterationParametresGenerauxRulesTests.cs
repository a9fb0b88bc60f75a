using System.Collections.Generic;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ComptaGeneraleDonnees.ComptaGeneraleDonneesGeneratrices.Moyens;
using Lanlavik.Compta.ComptaGenerale.Editions;
using Xunit;

namespace Lanlavik.Tests.Compta.ComptaGenerale.Editions
{
    public class IterationParametresGenerauxRulesTests
    {
        // Le prix moyen de la quantité 2 se calcule sur la quantité au débit de la période, lue
        // dans la colonne où le cumul de période l'écrit.
        [Fact]
        public void AlimenterCOMPTECumulPeriodeCalcule_PrixMoyenQuantite2SurQuantiteAuDebit()
        {
            var ligne = new Dictionary<string, object>
            {
                { IterationParametresGenerauxConstants.ECC_MTDEB + "2", 100m },
                { IterationParametresGenerauxConstants.ECC_QT2DEB + "2", 4m },
                { IterationParametresGenerauxConstants.ECC_PXQT2 + "2", null },
            };

            IterationParametresGenerauxRules.AlimenterCOMPTECumulPeriodeCalcule(ligne, "2");

            Assert.Equal(25m, IterationRules.ObtenirDecimalValeur(ligne, IterationParametresGenerauxConstants.ECC_PXQT2 + "2"));
        }
    }
}
